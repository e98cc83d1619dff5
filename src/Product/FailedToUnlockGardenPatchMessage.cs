/*
 * Declares the message for a failed garden patch unlock, which holds the patch number, and an
 * asset type for Unity's Create menu.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Failed To Unlock Garden Patch", fileName = "FailedToUnlockGardenPatchMessage")]
    public class FailedToUnlockGardenPatchMessageGenerator : MessagePredicateBase<FailedToUnlockGardenPatchMessage> {}

    public class FailedToUnlockGardenPatchMessage : GardenPatchMessageBase
    {
        public FailedToUnlockGardenPatchMessage(int patch) : base(patch)
        {
        }
    }
}
