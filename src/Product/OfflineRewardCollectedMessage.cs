/*
 * Declares an empty offline-reward-collected message with one shared static instance, plus a
 * generator asset, created from the editor, that adds no members to its parameterless base.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Offline Reward Collected", fileName = "OfflineRewardCollectedMessage")]
	public class OfflineRewardCollectedMessageGenerator : MessageGeneratorPredicateNoParameters<OfflineRewardCollectedMessage>
	{
		
	}

	public class OfflineRewardCollectedMessage
	{
		public static readonly OfflineRewardCollectedMessage instance = new OfflineRewardCollectedMessage();
	}
}
