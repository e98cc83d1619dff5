/*
 * Requests a rewarded video that grants a power-up. The scene component reads the type from an
 * assigned model and looks up its placement in AllPowerUpsSettings. The asset generator instead
 * uses a serialized PowerUpType and its inherited placement. The request keeps the type so that it
 * can build the matching reward or failure message.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;
using static Zaltarex.GameState;
using Product.Settings;
using Zaltarex.Advertising;

namespace Product
{
    public class RequestPowerUpRewardedVideoMessageGeneratorComponent : RequestShowRewardedVideoForRewardMessageComponent<RequestPowerUpRewardedVideoMessage>
    {
        [SerializeField, ImplementsAllInterfaces(typeof(IPowerUpRewardModel))] private UnityEngine.Object powerUpModel;
        public override object New()
        {
            // The as cast yields null when powerUpModel is unassigned or doesn't implement
            // IPowerUpRewardModel, and this call then throws a NullReferenceException.
            var type = (powerUpModel as IPowerUpRewardModel).GetPowerUpType();
            // Placement comes from the settings for each power-up type, not from the inherited
            // placement field that the asset generator uses.
            var powerUpPlacement = ScriptableSingleton<AllPowerUpsSettings>.Instance.GetPlacementForPowerUp(type);
            
            return new RequestPowerUpRewardedVideoMessage(type, powerUpPlacement);
        }
    }
    
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Power Up Rewarded Video", fileName = "RequestPowerUpRewardedVideoMessage")]
    public class RequestPowerUpRewardedVideoMessageGeneratorPredicate 
        : RequestShowRewardedVideoForRewardMessageGeneratorPredicate<RequestPowerUpRewardedVideoMessage>
    {
        [SerializeField] private PowerUpType type;
        
        public override object New()
        {
            // The enum is converted with ToString, so its member name becomes the type string.
            return new RequestPowerUpRewardedVideoMessage(type.ToString(), placement.ToString());
        }
    }

    public class RequestPowerUpRewardedVideoMessage : RequestShowRewardedVideoForRewardMessage
    {
        public string type;

        public RequestPowerUpRewardedVideoMessage(string type, string placement) : base(placement)
        {
            this.type = type;
        }

        public override object GenerateSuccessResponseMessage()
        {
            // PowerUpRewardMessage's enum constructor stores the source as the string "RV".
            return new PowerUpRewardMessage(PowerUpActivationSource.RV,type);
        }
        
        public override object GenerateFailedResponseMessage()
        {
            return new PowerUpRewardedVideoFailedMessage(type);
        }
    }
}
