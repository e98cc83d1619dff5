/*
 * Gift reward kinds: Coins is 0, Gems is 1, then six skill rewards from 2 to 7.
 */
namespace Product.Settings
{
    public enum GiftRewardType
    {
        Coins,
        Gems,
        SkillOneBigTap,
        SkillCriticalBoost,
        SkillGoldBoost,
        SkillTapBoost,
        SkillHeroesBoost,
        SkillAutoTapper,
    }
}
