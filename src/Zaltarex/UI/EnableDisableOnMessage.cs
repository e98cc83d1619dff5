/*
 * Enables or disables one Behaviour when the view is drawn with a message of a configured type, or
 * on a null-message refresh draw if shouldActOnRefresh is set. Awake converts the serialized
 * objects into typed predicates and drops the serialized array, so Draw depends on Awake having
 * run first.
 */
using System;
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex.UI
{
    using Zaltarex.Messages;

    public class EnableDisableOnMessage : UIView
    {
        [ImplementsAllInterfaces(typeof(IMessagePredicate))]
        [SerializeField]
        private UnityEngine.Object[] _messages;
        [SerializeField]
        private Behaviour componentToAlter;
        [SerializeField]
        [Tooltip("If true will enable component, if false will disable")]
        private bool shouldEnable;
        [SerializeField]
        private bool shouldActOnRefresh;

        /// <summary>
        /// Typed copy of _messages built in Awake, and the only list Draw reads.
        /// </summary>
        private IMessagePredicate[] messages;

        protected override void Awake()
        {
            base.Awake();

            // just init in awake
            messages = new IMessagePredicate[_messages.Length];
            for (int i = 0; i < messages.Length; i++)
            {
                messages[i] = _messages[i] as IMessagePredicate;
            }

            // From here on only the typed array is used.
            _messages = null;
        }

        public override void Draw(object message)
        {
            base.Draw(message);
            if(message != null)
            {
                Type type = message.GetType();
                // Matching is by exact type, so a subclass of a configured message type does not
                // match. Several matches set the same value.
                for (int i = 0; i < messages.Length; i++)
                {
                    if(messages[i].GetMessageType() == type)
                    {
                        componentToAlter.enabled = shouldEnable;
                    }
                }
            }
            else if(shouldActOnRefresh)
            {
                componentToAlter.enabled = shouldEnable;
            }
        }
    }
}
