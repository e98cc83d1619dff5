/*
 * Shows a tutorial pointing at a dropped pickup of type T once a configured message arrives.
 * Registration reads the message type from the serialized predicate and subscribes to the global
 * hub. A matching message blocks input and calls OnTrigger at once. After showDelay, the tutorial
 * UI is built around the pickup's screen rectangle and input is restored.
 */
using System;
using Product.Gameplay.Pickups;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;
using UnityEngine;
using Zaltarex;

namespace Product.UI
{
    public abstract class DropShowTutorialTrigger<T> : ShowTutorialTrigger, IMessageHandler where T : Pickup
    {
        [ImplementsAllInterfaces(typeof(IMessagePredicate))]
        [SerializeField]
        UnityEngine.Object triggerMessage;

        /// <summary>
        /// Set by RegisterToTrigger and reused by OnMessage and UnregisterToTrigger, so
        /// registration must run first.
        /// </summary>
        Type triggerMessageType;

        protected override void RegisterToTrigger()
        {
            IMessagePredicate triggerMessageInterface = triggerMessage as IMessagePredicate;
            triggerMessageType = triggerMessageInterface.GetMessageType();
            GlobalMessagesHub.Instance.Subscribe(triggerMessageType, this);
        }

        protected override void UnregisterToTrigger()
        {
            GlobalMessagesHub.Instance.Unsubscribe(triggerMessageType, this);
        }

        public override void OnMessage<M>(M message)
        {
            base.OnMessage(message);

            var messageType = message.GetType();
            // The runtime types must match exactly, so a subclass of the trigger message type does
            // not pass.
            if (messageType == triggerMessageType)
            {
                UIManager.instance.DisableInput(false);
                
                CoroutineUtils.DelaySeconds(
                    GameController.Instance,
                    OnDrop,
                    showDelay);
                
                // Runs before OnDrop, so tutorialUI is only set showDelay seconds later.
                OnTrigger();
            }
        }

        void OnDrop()
        {
            T droppable = GameObject.FindObjectOfType<T>(); // The touch target is recalculated every time because we need to make it follow the object
            HasSize positionedObject = droppable.GetComponent<HasSize>();
            Rect boundsRect = positionedObject.GetUIRect();
            tutorialUI = new MVCTutorialManager.TutorialUI();
            tutorialUI.tutorialId = TutorialId;
            tutorialUI.uiElement = boundsRect;
                
            UIManager.instance.EnableInput(false);
        }
    }
}
