/*
 * A UI view that fires its one serialized trigger on every draw, whatever the message, and from
 * the inspector context menu.
 */
using Zaltarex.Actions;

namespace Zaltarex.UI
{
    public class TriggerView : UIView
    {
        [UnityEngine.SerializeField]
        TriggerBase.TriggerConfig trigger;

        public override void Draw(object message)
        {
            Trigger();
        }

        [UnityEngine.ContextMenu("Trigger")]
        void Trigger()
        {
            trigger.Trigger();
        }
    }
}
