/*
 * Holds notification constants: strings for title, URL scheme and keys, and integer IDs grouped by
 * feature in steps of a hundred.
 */
namespace Zaltarex.Engagement {

public static class NotificationsConfig {
    // General
    public const string DEFAULT_TITLE = "Hopeless Heroes";
    public const string GAME_URL_SCHEME = "zaltarex://heroes";
    /// <summary>
    /// These are compile-time constants, so their values are built into each caller; a changed
    /// value takes effect only once those callers are rebuilt.
    /// </summary>
    public const string GCM_SENDER_ID = "TODO";
    public const string REACTION_APP_KEY = "TODO";

    // Notifications IDs
    public const int MORE_FROM_ZALTAREX_URL_ID = 1;

    /// <summary>
    /// The three offline progress IDs are consecutive, 10 to 12, so each one stays distinct within
    /// its group.
    /// </summary>
    public const int OFFLINE_PROGRESS_NOW_ID = 10;
    public const int OFFLINE_PROGRESS_SOON_ID = 11;
    public const int OFFLINE_PROGRESS_LATER_ID = 12;

    public const int COINS_MULTIPLIER_TIMER_OVER_ID = 300;

    public const int MANA_REFILLED_ID = 400;

    public const int DAILY_GIFT_AVAILABLE_ID = 500;

    /// <summary>
    /// Tournament IDs run 600 to 603 inside the 600 block, leaving room below 700.
    /// </summary>
    public const int TOURNAMENT_CAN_JOIN_ID = 600;
    public const int TOURNAMENT_X_TIME_LEFT_TO_JOIN_ID = 601;
    public const int TOURNAMENT_X_TIME_LEFT_FOR_TOURNAMENT_ID = 602;
    public const int TOURNAMENT_ENDED_ID = 603;

    public const int CLAN_CHALLENGE_STARTED_ID = 700;

    public const int EVENT_STARTED_ID = 800;
    public const int EVENT_ENDING_ID = 900;

    public const int PATCH_HARVEST_COMPLETE_ID = 1000;
}

}
