/*
 * Fires the serialized trigger at the given index; an out-of-range index throws.
 */
using UnityEngine;

namespace Zaltarex.Actions
{
    public class AnimatorEventTrigger : TriggerBase
    {
        [SerializeField]
        TriggerConfig[] triggers;

        public void ActivateTrigger(int index)
        {
            triggers[index].Trigger();
        }
    }
}
