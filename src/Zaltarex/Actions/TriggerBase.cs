/*
 * Base for trigger components; each TriggerConfig holds serialized actions, and Trigger calls
 * ActivateAction on every one, first to last.
 */
using System;
using UnityEngine;

namespace Zaltarex.Actions
{
    public abstract class TriggerBase : MonoBehaviour
    {
        /// <summary>
        /// The actions one trigger runs, in order.
        /// </summary>
        [Serializable]
        public class TriggerConfig
        {
            public ZaltarexAction[] actions;

            public void Trigger()
            {
                foreach (ZaltarexAction action in actions)
                    action.ActivateAction();
            }
        }
    }
}
