/*
 * Declares an empty request to collect the additional offline reward, with a single shared static
 * instance, and a generator asset that has no members beyond its parameterless base class.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Collect Additional Offline Reward", fileName = "RequestCollectAdditionalOfflineRewardMessage")]
	public class RequestCollectAdditionalOfflineRewardMessageGenerator : MessageGeneratorPredicateNoParameters<RequestCollectAdditionalOfflineRewardMessage>
	{
		
	}

	public class RequestCollectAdditionalOfflineRewardMessage
	{
		public static readonly RequestCollectAdditionalOfflineRewardMessage instance = new RequestCollectAdditionalOfflineRewardMessage();
	}
}
