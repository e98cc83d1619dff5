using UnityEngine;

namespace Zaltarex.Actions
{
    /// <summary>
    /// Something a trigger makes happen.
    /// </summary>
    public abstract class ZaltarexAction : MonoBehaviour
    {
        public void ActivateAction()
        {
            _ActivateAction();
        }

        protected abstract void _ActivateAction();
    }
}
