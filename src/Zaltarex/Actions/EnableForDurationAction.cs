/*
 * Shows a GameObject for a set number of seconds each time the action fires. Each activation
 * restarts both the object and its hide timer. Hiding runs through a delayed callback, and
 * disabling this component while that callback is pending hides the object at once.
 */
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex.Actions
{
    public class EnableForDurationAction : ZaltarexAction
    {
        [SerializeField]
        GameObject objectToEnable;
        [SerializeField]
        float duration;
        Coroutine delayCoroutine;

        protected void OnDisable()
        {
            // A pending timer means the object is still shown. Disabling after the timer has run
            // does nothing.
            if (delayCoroutine != null)
            {
                Hide();
            }
        }

        void Hide()
        {
            delayCoroutine = null;
            // Records this component's name in the Crashlytics crash report keys before hiding.
            Fabric.Crashlytics.Crashlytics.SetKeyValue("LastEFDA.Hide", name);
            objectToEnable.SetActive(false);
        }

        protected override void _ActivateAction()
        {
            if (objectToEnable != null)
            {
                // Switching the object off and then on makes its components go through disable and
                // enable again, even if it was already active.
                objectToEnable.SetActive(false);
                objectToEnable.SetActive(true);
                // An earlier hide still pending is stopped, so each activation shows the object for
                // the whole duration.
                if (delayCoroutine != null)
                {
                    StopCoroutine(delayCoroutine);
                }
                delayCoroutine = CoroutineUtils.DelaySeconds(this, Hide, duration);
            }
        }
    }
}
