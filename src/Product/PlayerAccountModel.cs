using PlayFab;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;

namespace Product
{
    /// <summary>
    /// The player's account as the game server knows it; the country code comes with the login and is
    /// kept in the saved state (empty until then).
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Player Account Model")]
    public class PlayerAccountModel : ScriptableSingleton<PlayerAccountModel>
    {
        public string CountryCode
        {
            get { return GameState.Instance.CountryCode; }
        }

        public override void OnGameAwake()
        {
            PlayFabClientAPI.LoginWithCustomID(GameState.Instance.Udid, countryCode =>
            {
                GameState.Instance.CountryCode = countryCode;
                GlobalMessagesHub.Instance.Dispatch(new LoggedInToPlayFabMessage());
            });
        }
    }
}
