/*
 * Declares the claimed-patch-reward message, which carries a patch number. GardenPatchesController
 * pays that patch's stored Reward as Goop Points when it receives one.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Claimed Patch Reward", fileName = "ClaimedPatchRewardMessage")]
    public class ClaimedPatchRewardMessageGenerator : MessagePredicateBase<ClaimedPatchRewardMessage> {}

    public class ClaimedPatchRewardMessage : GardenPatchMessageBase
    {
        public ClaimedPatchRewardMessage(int patch) : base(patch)
        {
        }
    }

}
