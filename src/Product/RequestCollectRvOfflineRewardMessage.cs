/*
 * Declares the data-free request to collect the rewarded-video offline reward, shared through one
 * static instance, and a generator asset that adds nothing to its parameterless base.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Collect Rv Offline Reward", fileName = "RequestCollectRvOfflineRewardMessage")]
    public class RequestCollectRvOfflineRewardMessageGenerator : MessageGeneratorPredicateNoParameters<RequestCollectRvOfflineRewardMessage>
    {
        
    }

    public class RequestCollectRvOfflineRewardMessage
    {
        public static readonly RequestCollectRvOfflineRewardMessage instance = new RequestCollectRvOfflineRewardMessage();
    }
}
