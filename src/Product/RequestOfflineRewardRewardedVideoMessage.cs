/*
 * Links the offline reward to a rewarded video request. A scene component and an asset generator
 * both build the request from their inherited placement, converted to a string. The request maps
 * success to a new RequestCollectOfflineRewardMessage and failure to an empty
 * OfflineRewardRewardedVideoFailedMessage.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;
using Zaltarex.Advertising;

namespace Product
{
    public class RequestOfflineRewardRewardedVideoMessageGeneratorComponent : RequestShowRewardedVideoForRewardMessageComponent<RequestOfflineRewardRewardedVideoMessage>
    {
        /// <summary>
        /// placement is inherited from the base component and passed on as its ToString text.
        /// </summary>
        public override object New()
        {
            return new RequestOfflineRewardRewardedVideoMessage(placement.ToString());
        }
    }
    
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Offline Reward Rewarded Video", fileName = "RequestOfflineRewardRewardedVideoMessage")]
    public class RequestOfflineRewardRewardedVideoMessageGeneratorPredicate 
    : RequestShowRewardedVideoForRewardMessageGeneratorPredicate<RequestOfflineRewardRewardedVideoMessage>
    {
        public override object New()
        {
            return new RequestOfflineRewardRewardedVideoMessage(placement.ToString());
        }
    }

    public class RequestOfflineRewardRewardedVideoMessage : RequestShowRewardedVideoForRewardMessage
    {
        public RequestOfflineRewardRewardedVideoMessage(string placement) : base(placement) { }

        /// <summary>
        /// Returns the same message type that RequestCollectOfflineRewardMessageGeneratorComponent
        /// builds, as a new object on each call.
        /// </summary>
        public override object GenerateSuccessResponseMessage()
        {
            return new RequestCollectOfflineRewardMessage();
        }
        
        public override object GenerateFailedResponseMessage()
        {
            return new OfflineRewardRewardedVideoFailedMessage();
        }
    }

    /// <summary>
    /// Carries no data, so receivers learn only that the request failed.
    /// </summary>
    public class OfflineRewardRewardedVideoFailedMessage
    {
        
    }
}
