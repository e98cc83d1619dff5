/*
 * Declares the message for a failed goop assignment to a patch, which holds that patch number,
 * along with an asset type for Unity's Create menu.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Failed To Assign Goop To Patch", fileName = "FailedToAssignGoopToPatchMessage")]
    public class FailedToAssignGoopToPatchMessageGenerator : MessagePredicateBase<FailedToAssignGoopToPatchMessage> {}

    public class FailedToAssignGoopToPatchMessage : GardenPatchMessageBase
    {
        public FailedToAssignGoopToPatchMessage(int patch) : base(patch)
        {
        }
    }
}
