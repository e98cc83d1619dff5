/*
 * Kinds of bonus, grouped by blank lines into gold, critical, tap, damage, mana, splash, power-up
 * duration, effect and cost, spell, equipment, cost and prestige, stage, offline, goop and special
 * monster entries. No member has an explicit number, so each value is its position counted from
 * AllGold at 0.
 */
namespace Product.Settings
{
    public enum BonusType
    {
        AllGold,
        BossGold,
        MonsterGold,
        GiftMonsterGold,
        GiftMonsterChance,
        GiftMonsterBossChance,
        TenTimesGoldChance,

        CriticalChance,
        CriticalDamage,

        TapDamageFromHeroes,
        TapDamage,
        ArtifactsBonusToAllDamage,

        /// <summary>
        /// AllDamage is 12 here. Many of these names also appear in HeroSkill, where AllDamage is
        /// 17, so casting between the two enums does not keep the meaning.
        /// </summary>
        AllDamage,
        AllHeroDamage,
        AllMeleeDamage,
        AllSpellDamage,
        AllRangedDamage,
        PetDamage,

        ManaCap,
        ManaRegeneration,

        SplashDamage,

        AutoTapperDuration,
        HeroesBoostDuration,
        GoldBoostDuration,
        CriticalBoostDuration,
        CriticalBoostCriticalDamage,

        AutoTapperEffect,
        HeroesBoostEffect,
        GoldBoostEffect,
        AllSpellsEffect,

        AutoTapperCost,
        HeroesBoostCost,
        GoldBoostCost,
        CriticalBoostCost,
        UnlockArtifactCost,
        BanishArtifactCost,
        
        ActiveSpellGoldBonus,
        ActiveSpellDamageBonus,

        /// <summary>
        /// EquipmentBonusHelmet through EquipmentBonusAura hold the values 38 to 42.
        /// </summary>
        EquipmentBonusHelmet,
        EquipmentBonusCape,
        EquipmentBonusWeapon,
        EquipmentBonusSlash,
        EquipmentBonusAura,

        AllHeroesCost,
        PrestigePoints,
        MultipleFlyingGiftChance,
        MultipleMonstersChance,

        MonstersLessPerStage,
        HigherPrestigeStage,
        BossAdditionalTime,

        OfflineDamage,
        OfflineGold,
        OfflineMaxStage,
        ClanChallengePercentBeforeKill,

        GoopAttackChargeRate,
        AutoFillGoopChargeChance,

        RefillManaMonsterChance,
        SkipStagesMonsterChance,
        SkipStagesMonsterStagesCount,
        RefillManaMonsterManaFactor,
        OverflowManaDrainRate,
        /// <summary>
        /// MonsterHpModifier, the last member, is 61, which gives 62 members in all.
        /// </summary>
        MonsterHpModifier
    }
}
