/*
 * Compile-time string constants for the app's package identifier, store app id, short and long
 * titles, and privacy policy page address.
 */
namespace Zaltarex
{
    public static class ZaltarexConfig
    {
        public const string GAME_NAMESPACE = "com.zaltarex.hopelessheroes";
        public const string GAME_ITUNES_ID = "<ITUNES_APP_ID>";
        public const string GAME_SHORT_TITLE = "Hopeless Heroes";
        public const string GAME_LONG_TITLE = "Hopeless Heroes: Tap Attack";
        public const string PRIVACY_POLICY_URL = "https://www.zaltarex.example/games/hopelessheroes/privacy.html";
    }
}
