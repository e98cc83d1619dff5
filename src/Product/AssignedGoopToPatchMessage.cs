/*
 * Declares the message for goop assigned to a garden patch, which carries only the patch number,
 * along with a Create-menu asset type for it.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Assigned Goop To Patch", fileName = "AssignedGoopToPatchMessage")]
    public class AssignedGoopToPatchMessageGenerator : MessagePredicateBase<AssignedGoopToPatchMessage> {}

    public class AssignedGoopToPatchMessage : GardenPatchMessageBase
    {
        public AssignedGoopToPatchMessage(int patch) : base(patch)
        {
        }
    }
}
