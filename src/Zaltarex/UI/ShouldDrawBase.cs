using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// A condition the UIController above it reads before drawing; false hides the UI.
    /// </summary>
    public abstract class ShouldDrawBase : MonoBehaviour, IShouldDraw
    {
        public abstract bool ShouldDraw(object message = null);
    }
}
