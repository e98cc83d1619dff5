using UnityEngine;

using Zaltarex.UI;

using Product.UI;

namespace Product.Garden
{
    /// <summary>
    /// Sets a <see cref="ModifiableGoopModelProxy"/> to null when a <see cref="UIController"/> 
    /// is drawn.
    /// </summary>
    public class GoopSelectionResetter : UIView
    {
        [SerializeField]
        ModifiableGoopModelProxy selectedGoop;

        public override void Draw(object message)
        {
            base.Draw(message);

            // Clearing happens after the base draw, on every draw of this view, so any earlier
            // selection is dropped each time it is shown.
            selectedGoop.SetGoop(null);
        }
    }
}
