/*
 * Declares the message for a failed patch reward claim, which holds the patch number, together
 * with an asset type for Unity's Create menu.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Failed To Claim Patch Reward", fileName = "FailedToClaimPatchRewardMessage")]
    public class FailedToClaimPatchRewardMessageGenerator : MessagePredicateBase<FailedToClaimPatchRewardMessage> {}

    public class FailedToClaimPatchRewardMessage : GardenPatchMessageBase
    {
        public FailedToClaimPatchRewardMessage(int patch) : base(patch)
        {
        }
    }
}
