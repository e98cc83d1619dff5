/*
 * Lists the menus, popups, blockers, info popups, promotions and header tabs in one enum, grouped
 * by section comments; each member gets its value from its position.
 */
namespace Zaltarex.UI {

  public enum Menu {
    /// <summary>
    /// None comes first, so it is 0, and it is what default(Menu) or an unset Menu field holds.
    /// </summary>
    None,

    ////////////////////
    // LEVEL MENUS
    //

    GameGuiMenu, // Template
    /// <summary>
    /// Values count up from None: GameGuiMenu is 1, PauseMenu is 2, InformationPopup is 3, and so
    /// on.
    /// </summary>
    PauseMenu, // Template

    ////////////////////
    // POPUPS
    //

    // General purpose
    InformationPopup,
    /// <summary>
    /// Inserting a member anywhere raises the number of every member after it by one, so a Menu
    /// kept as an integer would then name a different menu; adding new members at the end avoids
    /// this for existing ones.
    /// </summary>
    PushInfoPopup,
    ExitPopup,
    UpdateGamePopup,
    StaticAdPopup, // Template
    RewardedVideoRewardPopup, // Template
    InterstitialPopupMenu, // Template
    NotificationsPermissionRequestPopup,
    HappyInformationPopup, // Template

    // Settings
    SettingsPopup, // Template
    LanguageSelectionPopup, // DO NOT MODIFY (Localization.ForceShowLanguageSelection)
    RateUsPopup, // Swap with RateUsForCurrency
    HavingFunPopup,
    FeedbackPopup,
    FacebookLikeUsPopup,   // Swap with FacebookLikeUsForCurrency
    FacebookLoginGiftPopup,
    LoginToAccountPopup,
    LoginToAccountPromoPopup,   // Swap with LoginToAccountPromoForGem
    JoinTheCommunityPopup,
    SaveProgressOnFacebookPopup,
    SpecialOfferPopup, // Template
    SpecialSalePopup, // Template
    KillerPackPopup, // Template
    CrossPromoImagePopup, // Template
    PushOfferPopup, // Template
    PushMultipleOfferPopup,
    DailyGiftPopup,
    DailyGiftCalendarPopup,
    StatsPopup,
    AchievementsPopup,
    UsernamePopup,
    FlagsPopup,

    // Tournaments
    TournamentJoinPopup,
    /// <summary>
    /// Tournament popups form one consecutive run, from join through prestige.
    /// </summary>
    TournamentLeaderboardPopup,
    TournamentOverPopup,
    TournamentPrizesPopup,
    TournamentPrestigePopup,

    // Skill Tree
    SkillTreeMenu,
    ResetSkillsConfirmationPopup,
    LockedSkillTreeMenu,

    // CLANS
    ClansEntryPopup,
    CreateClanPopup,
    ClanSettingsPopup,
    ClanUpdateConfirmationPopup,
    ClanUpdateAutoKickDaysConfirmationPopup,
    ClanPromoteConfirmationPopup,
    ClanTransferOwnershipConfirmationPopup,
    ClanDemoteConfirmationPopup,
    ClanKickConfirmationPopup,
    ClanChatPopup,
    ClansLeaderboardPopup,  // Swap with ClansLeaderboardPopupForCurrency
    ClansSearchPopup,
    SearchClanByCodePopup,
    ClanInfoPopup,
    CurrentClanInfoPopup,
    ClanMemberInfoPopup,
    ClanIconsPopup,
    ClanChallengeMenu,
    ClanChallengeOverPopup,
    LeaveClanConfirmationPopup,
    SwitchClanConfirmationPopup,
    KickedFromClanPopup,
    SendClanGiftConfirmationPopup,

    ////////////////////
    // BLOCKERS
    //

    MaintenancePopup,
    VersionTooLowPopup,
    InvalidAccountPopup,
    ValidationFailedPopup,
    PurchaseApprovedPopup,

    ////////////////////
    // SPECIALIZED POPUPS
    //

    // Gacha
    GachaMenu,
    OrbActivationPopup,

    // TUTORIAL
    TutorialPopup,

    // OFFLINE_PROGRESS
    OfflineCoinsPopup,
    MultiplyOfflineCoinsPopup,
    MultiplyCoinsConfirmationPopup,

    // Coins Multiplier Timer
    CoinsMultiplierTimerPopup,
    BuyCoinsMultiplierTimerConfirmationPopup,
    BuyCoinsConfirmationPopup,

    // PowerUps
    BuyPowerUpConfirmationPopup,
    BuyManaRefillConfirmationPopup,

    // Chests
    FlyingGiftPopup,

    // Gems
    InsufficientGemsPopup,
    NoThanksGemsOfferPopup,
    GemsShopPopup,

    // Pause Prestige
    PrestigeInputBlocker,

    // Banish artifact
    BanishArtifactConfirmationPopup,
    PrestigeWithGemsConfirmationPopup,

    // Boss drops
    BossLootDropPopup,

    // Delete progress
    DeleteProgressConfirmationPopup,

    // Map
    MapPopup,

    // Events
    EventPopup,
    /// <summary>
    /// Event2Popup follows EventPopup directly, so its value is exactly one higher.
    /// </summary>
    Event2Popup,

    // Equipment
    IncreaseEquipmentCapacityPopup,

    // Smart offers
    SmartOfferPopup,
    SmartOfferPopupEaster,

    // Goop Garden
    GoopGardenMenu,
    GoopGardenLevelPopup,
    UnlockGardenPatchPopup,
    GardenPatchInfoPopup,
    FirstTimeHarvestPopup,

    // Cutscenes
    CosmicBondFoundPopup,

    // Sticky Notes
    GoopGardenUnlockedPopup, // Template
    GoopGardenLevelIncreasedPopup, // Template

    ////////////////////
    // INFO_POPUPS
    //

    MasterInfoPopup,
    HeroInfoPopup,
    EquipmentInfoPopup,
    ArtifactInfoPopup,
    BuyPetShardInfoPopup,
    BuyChestInfoPopup,
    PrestigeInfoPopup,
    FirstPrestigeInfoPopup,

    ////////////////////
    // PROMOTIONS
    //

    SpecificEquipmentOfferConfirmationPopup,
    SpecificSkillPointOfferConfirmationPopup,
    SpecificHopesOfferConfirmationPopup,
    SpecificPetShardOfferConfirmationPopup,

    ////////////////////
    // HEADERS
    //

    MasterTab,
    HeroesTab,
    EquipmentTab,
    WorldTab,
    PetsTab,
    ArtifactsTab,
    ShopTab,
    /// <summary>
    /// The trailing comma is legal C#, so a new member can be added below without editing this
    /// line.
    /// </summary>
    CheatsTab,
  }
}
