/*
 * A UI view that fires triggers when drawn. A null message fires the refresh trigger. Any other
 * message fires each configured trigger whose predicate reports exactly that message's type. On
 * subscription it registers with the controller for those predicates' message types and subscribes
 * to no hide messages.
 */
using UnityEngine;
using Zaltarex.UI;
using System;
using Zaltarex.Utils;
using Zaltarex.Messages;

namespace Zaltarex.Actions
{
    public class TriggerOnMessageView : UIView, IUIMessagesSubscriber
    {
        [SerializeField]
        TriggerBase.TriggerConfig triggerOnRefresh;

        [Serializable]
        public class MessageTriggerConfig : TriggerBase.TriggerConfig
        {
            [ImplementsAllInterfaces(typeof(IMessagePredicate))]
            public UnityEngine.Object message;
        }

        [SerializeField]
        MessageTriggerConfig[] triggers;

        public override void Draw(object message)
        {
            base.Draw(message);

            if (message == null)
            {
                if (triggerOnRefresh != null)
                {
                    triggerOnRefresh.Trigger();
                }

                // Returning here keeps a refresh from also firing the message triggers below.
                return;
            }

            Type drawnType = message.GetType();

            foreach (var trigger in triggers)
            {
                IMessagePredicate triggerMessagePredicate = trigger.message as IMessagePredicate;
                Type triggerType = triggerMessagePredicate.GetMessageType();

                // The types are compared for exact equality, so a message whose type derives from
                // the reported type does not match.
                if (drawnType == triggerType)
                {
                    trigger.Trigger();
                }
            }
        }

        public void SubscribeToRefreshMessages(UIController controller)
        {
            foreach (var trigger in triggers)
            {
                // Subscribes to the message type the predicate reports, which Draw matches on.
                controller.SubscribeToRefreshMessage((trigger.message as IMessagePredicate).GetMessageType());
            }
        }

        public void SubscribeToHideMessages(UIController controller) { }
    }
}
