using UnityEngine;

using Zaltarex.Collections;
using Zaltarex.UI;
using Zaltarex.UI.Messages;

namespace Product.UI
{
    /// <summary>
    /// A <see cref="ModifiableGoopModelProxy"/> that works with a <see cref="GameObjectPool"/>.
    /// </summary>
    /// <remarks>
    /// Contains a method to initialize it that can be overriden. 
    /// </remarks>
    [RequireComponent(typeof(UIController))]
    public class PoolableGoopModel : ModifiableGoopModelProxy, IPoolable
    {
        bool activated;
        UIController controller;

        protected void Awake()
        {
            // Reset here, so the one-time initialization message goes out once per component
            // instance, on its first Activate.
            activated = false;
            controller = GetComponent<UIController>();
        }

        /// <summary>
        /// Activates and initializes using the given parameters.
        /// </summary>
        /// <remarks>
        /// The first parameter must be the <see cref="IGoopModel"/> to display.
        /// </remarks>
        /// <param name="activateParams">List of initialization parameters.</param>
        /// <returns>Amount of params used.</returns>
        public int Activate(params object[] activateParams)
        {
            int paramsUsed = 0;

            // Only the first parameter is used, and it must be an IGoopModel, or the cast throws.
            // The return value of 1 lets the pool pass later parameters on.
            SetGoop((IGoopModel)activateParams[paramsUsed++]);

            if (!activated)
            {
                activated = true;
                // This must run before Refresh, so views finish their setup before the first draw
                // with the new goop.
                controller.OnMessage(UIOneTimeInitializationMessage.instance); //force one time initialization before first draw
            }
            controller.Refresh();

            return paramsUsed;
        }

        /// <summary>
        /// Returning to the pool only deactivates the object. The goop it was set to stays until
        /// the next Activate.
        /// </summary>
        public void ReturnSelf()
            => gameObject.SetActive(false);
    }
}
