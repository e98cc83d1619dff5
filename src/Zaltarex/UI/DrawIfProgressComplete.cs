/*
 * A draw condition driven by a progress value read from a model. Progress counts as complete at 1
 * or above, or at 0 or below when completeWhenFull is off, and drawIfComplete selects which
 * outcome draws.
 */
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex.UI
{
    public class DrawIfProgressComplete : ShouldDrawBase
    {
        [ImplementsAllInterfaces(typeof(IProgressModel))]
        [SerializeField]
        private UnityEngine.Object progressModel;
        [SerializeField]
        private int index;
        [SerializeField]
        private bool completeWhenFull = true;
        [SerializeField]
        private bool drawIfComplete = true;

        public override bool ShouldDraw(object message = null)
        {
            if (completeWhenFull)
            {
                // Example: progress 0.5 with drawIfComplete false gives true, while progress 1.2
                // gives false.
                return drawIfComplete == (this.progressModel as IProgressModel).GetProgress(index) >= 1f;
            }
            else
            {
                return drawIfComplete == (this.progressModel as IProgressModel).GetProgress(index) <= 0f;
            }
        }
    }
}
