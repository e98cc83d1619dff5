/*
 * An asset-based predicate type for the selected-goop message, plus that message, which carries
 * only the goop value passed to its base class.
 */
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Selected Goop To Assign To Patch", fileName = "SelectedGoopToAssignToPatchMessage")]
    public class SelectedGoopToAssignToPatchMessageGenerator : Zaltarex.Messages.MessagePredicateBase<SelectedGoopToAssignToPatchMessage>
    {
    }

    public class SelectedGoopToAssignToPatchMessage : GoopMessageBase
    {
        public SelectedGoopToAssignToPatchMessage(int goop) : base(goop) { }
    }
}
