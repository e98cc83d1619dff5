namespace Zaltarex.Reporting {

  public static class BIConfig {
    /// <summary>
    /// From MonsterKilled on, steps are spaced by ten, so a new step fits between two without
    /// renumbering. None is 0 and EngineStarted is 1.
    /// </summary>
    public enum FTUE {
      // Game start events
      None,
      EngineStarted,

      // Killed first monster - Onboarding Completed
      MonsterKilled = 10,

      // Upgraded master 7 times - Monetization activated
      MasterUpgraded = 20,

      // Unlocked Boss goops - Goops mechanism activated
      GoopUnlocked = 30,

      // Earned first Equipment
      EquipmentEarned = 40
    }

    public const string IRON_TABLE = "zaltarex.zaltarex_events";

    // App ID
    public const string APP_NAMESPACE = "com.zaltarex.hopelessheroes";

    // AppsFlyer setup
    public const string APPSFLYER_DEV_KEY = "YOUR_APPSFLYER_DEV_KEY";
  }

}
