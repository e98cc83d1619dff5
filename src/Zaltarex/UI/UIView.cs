using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// A view drawn by the UIController on its object or above it.
    /// </summary>
    public class UIView : MonoBehaviour, IUIView
    {
        protected UIController controller;

        protected virtual void Awake()
        {
            controller = GetComponentInParent<UIController>();
        }

        public virtual void OneTimeInitialization()
        {
        }

        /// <summary>
        /// The message is null for a plain refresh.
        /// </summary>
        public virtual void Draw(object message)
        {
        }
    }
}
