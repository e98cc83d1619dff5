// Stand-in for the PlayFab SDK (PlayFab.PlayFabClientAPI), the game's sign-in service: it signs the player in
// at once and gives the player's country code, the PLAYFAB_COUNTRY_CODE environment variable, else "US".
using System;

namespace PlayFab
{
    public static class PlayFabClientAPI
    {
        public static void LoginWithCustomID(string customId, Action<string> resultCallback)
        {
            resultCallback(Environment.GetEnvironmentVariable("PLAYFAB_COUNTRY_CODE") ?? "US");
        }
    }
}
