// ========== AUTO GENERATED FILE. DO NOT MODIFY. ========== //
namespace Zaltarex.Config
{
    /// <summary>
    /// Integer config keys with explicit values from 0 to 45, each used once, so reordering members
    /// keeps their numbers; a new key needs an unused number, 46 onward.
    /// </summary>
    public enum IntParam
    {
        StaticValue = 0,
    
        StarterPackUnlockedAtStage = 1,
        StarterPackDurationInHours = 2,
    
        SwitchCurrencySetAtStage = 3,
        InitialGems = 4,
        AchievementsUnlockedAtStage = 5,
    
        ShopTabUnlockedAtStage = 6,
        GoopTabUnlockedAtStage = 7,
        FirstGoopUnlockedAtStage = 8,
        FirstBossLootUnlockedAtStage = 9,
        StatsButtonUnlockedAtStage = 10,
    
        X2CoinsUnlockedAtStage = 11,
        EquipmentTabUnlockedAtStage = 12,
        DailyGiftUnlockedAtStage = 13,
        ChestInTheShopUnlockedAtStage = 14,
        PowerupsUnlockedAtStage = 15,
    
        FirstEquipmentUnlockedAtStage = 16,
        ArtifactsUnlockedAtStage = 17,
        SkillPointsUnlockedAtStage = 18,
        FlyingGiftUnlockedAtStage = 19,
        TournamentUnlockedAtStage = 20,
        SkillTreeIconUnlockedAtStage = 21,
    
        SkillTreeUnlockedAtStage = 22,
        ClansUnlockedAtStage = 23,
        CreateClanPrice = 24,
        ClansSearchResultsSize = 25,
        MaxMembersPerClans = 26,
    
        StagesBetweenBossOffers = 27,
        MinStageForOffers = 28,
        PayToPlayClanChallengeOncePrice = 29,
        PayToPlayClanChallengeAgainPrice = 30,
    
        SendGiftToClanPrice = 31,
        NoThanksOfferIndex = 32,
        OfflineCoinsTutorialHeroIndex = 33,
        GemsPackIndex = 34,
    
        /// <summary>
        /// The four account link rewards run consecutively from 35 to 38, one for each link kind,
        /// and the popup stage follows at 39.
        /// </summary>
        AccountLinkRewardFacebook = 35,
        AccountLinkRewardGoogle = 36,
        AccountLinkRewardGooglePlay = 37,
        AccountLinkRewardPhone = 38,
        AccountLinkPopupAtStage = 39,
    
        PowerUpDamageMultiplierUnlockedAtStage = 40,
        PowerUpAutoTapUnlockedAtStage = 41,
        NotificationsTestMask = 42,
        SmartOfferUnlockedAtStage = 43,
        GoopGardenUnlockedAtStage = 44,
        MasterLevelForPrestige = 45,
    }
    
    /// <summary>
    /// String config keys, also numbered explicitly; both enums start with StaticValue at 0, so
    /// default(IntParam) and default(StringParam) each give StaticValue.
    /// </summary>
    public enum StringParam
    {
        StaticValue = 0,
        SpecialEvent = 1,
        StarterPackProductId = 2,
        StarterPackDescription = 3,
    }
}
