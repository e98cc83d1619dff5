/*
 * Declares an empty request to collect the offline reward, with an asset generator and a scene
 * component generator. Unlike the other empty messages here, it has no static instance.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;
using static Zaltarex.GameState;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Collect Offline Reward", fileName = "RequestCollectOfflineRewardMessage")]
	public class RequestCollectOfflineRewardMessageGenerator : MessageGeneratorPredicateNoParameters<RequestCollectOfflineRewardMessage>
	{
		
	}

	public class RequestCollectOfflineRewardMessage
	{
	}
    
    public class RequestCollectOfflineRewardMessageGeneratorComponent : MessageGeneratorPredicateComponent<RequestCollectOfflineRewardMessage>
    {
        /// <summary>
        /// Returns a fresh empty message on every call.
        /// </summary>
        public override object New()
        {
            return new RequestCollectOfflineRewardMessage();
        }
    }
}
