namespace Zaltarex.Social {

  public static class SocialConfig {
    public const string FACEBOOK_PAGE = "https://www.facebook.com/examplegamepage";

    // LOGIN CONFIG
    // for requesting an id token for firebase, you will need this client id. We have the same web client id for all the platforms
    public const string GOOGLE_SIGN_IN_WEBCLIENT_ID = "YOUR_GOOGLE_WEB_CLIENT_ID.apps.googleusercontent.com";
    public const string PLAY_FAB_TITLE_ID = "YOUR_PLAYFAB_TITLE_ID";

    // LEADERBOARDS
    public const string DEFAULT_GOOGLE_PLAY_LEADERBOARD = "TODO";
    public const string DEFAULT_GAME_CENTER_LEADERBOARD = "TODO";
    /// <summary>
    /// These flags are const, so any branch on them is fixed at compile time and changing one needs
    /// a rebuild.
    /// </summary>
    public const bool hasLeaderboardGooglePlay = false;
    public const bool hasAchievementsGooglePlay = false;
    public const bool hasLeaderboardGameCenter = false;
    public const bool hasAchievementsGameCenter = false;

    /// <summary>
    /// Values are implicit, from KillMonsters at 0 to EarnAchievements at 19. Inserting a member
    /// shifts every later value, and appending keeps them.
    /// </summary>
    public enum Achievement {
      // Monsters killed
      KillMonsters,

      // Gift Monsters killed
      KillGiftMonsters,

      // Bosses killed
      KillBosses,

      // Coins earned
      CollectCoins,

      // Hopes earned
      CollectHopes,

      // Equipment earned
      CollectEquipment,

      // Flying Gifts earned
      CollectFlyingGifts,

      // Artifacts Owned
      OwnArtifacts,

      // Taps
      Taps,

      // Unlock heroes
      UnlockHeroes,

      // Promote heroes in level
      PromoteHeroes,

      // Total DPS of all heroes
      TotalHeroesDps,

      // Sum of levels of all heroes
      TotalHeroesLevel,

      // Sum of levels of all goops
      TotalGoopLevel,

      // Critical hits
      CriticalHits,

      // Max stage
      MaxStage,

      // Prestige
      Prestige,

      // Use power ups
      UsePowerUps,

      // Use spells
      UseSpells,

      // Total achievements
      EarnAchievements,
    }
  }

}
