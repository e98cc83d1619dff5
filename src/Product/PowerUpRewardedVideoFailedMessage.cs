/*
 * Declares the message for a failed power-up rewarded video, which holds the power-up type, and a
 * generator asset that wraps its serialized type string into a new message.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex;
using Zaltarex.Utils;
using Product.Settings;
using Zaltarex.UI;
using UnityEngine.UI;
using static Zaltarex.GameState;

namespace Product
{
    public class PowerUpRewardedVideoFailedMessage
    {
        private string powerUpType;
        public string PowerUpType => powerUpType;

        public PowerUpRewardedVideoFailedMessage(string type)
        {
            powerUpType = type;
        }
    }

    /// <summary>
    /// This menu path starts with Product rather than Hopeless Heroes, so the asset appears under a
    /// separate Create submenu.
    /// </summary>
    [CreateAssetMenu(menuName = "Product/Messages/Power Up Rewarded Video Failed",
        fileName = "PowerUpRewardedVideoFailedMessage")]
    public class PowerUpRewardedVideoFailedMessageGenerator
        : MessageGeneratorPredicateBase<PowerUpRewardedVideoFailedMessage>
    {
        [SerializeField, EnumBasedString(typeof(PowerUpType))] private string type;

        public override object New()
        {
            return new PowerUpRewardedVideoFailedMessage(type);
        }
    }
}
