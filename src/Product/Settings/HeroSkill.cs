/*
 * Hero skill identifiers with explicit numbers from 0 to 26, so reordering the members changes no
 * value; None is 0.
 */
namespace Product.Settings
{
    /// <summary>
    /// Skills that does not gain extra levels from the hero leveling up passing every 25 levels
    /// </summary>
    public enum HeroSkill
    {
        None                = 0,
        AllGold             = 1,
        /// <summary>
        /// Each name ending in 2 is one above its base name, for example AllGold 1 and AllGold2 2,
        /// or TapDamage 13 and TapDamage2 14.
        /// </summary>
        AllGold2            = 2,
        BossGold            = 3,
        BossGold2           = 4,
        MonsterGold         = 5,
        MonsterGold2        = 6,
        GiftMonsterGold     = 7,
        GiftMonsterChance   = 8,
        TenTimesGoldChance  = 9,
        ManaRegeneration    = 10,
        ManaCap             = 11,
        TapDamageFromHeroes = 12,
        TapDamage           = 13,
        TapDamage2          = 14,
        CriticalDamage      = 15,
        CriticalChance      = 16,
        AllDamage           = 17,
        AllDamage2          = 18,

        AllHeroDamage       = 19,
        AllHeroDamage2      = 20,
        AllMeleeDamage      = 21,
        AllMeleeDamage2     = 22,
        AllSpellDamage      = 23,
        AllSpellDamage2     = 24,
        AllRangedDamage     = 25,
        AllRangedDamage2    = 26,
    }
}
