/*
 * Sets Animator bool parameters in response to UI messages. Awake builds a lookup from each
 * configured predicate's message type to the parameter and value to set. Draw finds the incoming
 * message's type in that lookup and sets the bool. A null message instead sets a default bool, if
 * setBoolOnRefresh is on. The lookup's keys also tell the UI controller which refresh messages to
 * route here, so subscription must happen after Awake.
 */
using System;
using UnityEngine;

namespace Zaltarex.UI
{
    using Zaltarex.Messages;
    using Utils;


    public class AnimationBoolView : UIView, IUIMessagesSubscriber
    {
        [SerializeField]
        private Animator animatorComponent;
        [SerializeField]
        private bool setBoolOnRefresh;
        [AnimatorBoolName("animatorComponent")]
        [SerializeField]
        private string defaultBoolParam;
        [SerializeField]
        private bool defaultBoolValue;
        [SerializeField]
        private MessageBoolPair[] messageBools;
        /// <summary>
        /// Keyed by message type and filled once in Awake from messageBools.
        /// </summary>
        private System.Collections.Generic.Dictionary<Type, MessageBoolPair> _messageBools;

        [Serializable]
        private struct MessageBoolPair
        {
            [ImplementsAllInterfaces(typeof(IMessagePredicate))]
            public UnityEngine.Object message;
            [AnimatorBoolName("animatorComponent")]
            public string param;
            public bool boolValue;
        }

        protected override void Awake()
        {
            base.Awake();

            _messageBools = new System.Collections.Generic.Dictionary<Type, MessageBoolPair>();

            for (int i = 0; i < messageBools.Length; i++)
            {
                var pair = messageBools[i];
                IMessagePredicate predicateMessage = pair.message as IMessagePredicate;
                Type type = predicateMessage.GetMessageType();
                // Only the first pair for a given message type is kept, and later duplicates are
                // ignored.
                if(_messageBools.ContainsKey(type) == false)
                {
                    _messageBools.Add(type, pair);
                }
            }
        }

        public override void Draw(object message)
        {
            base.Draw(message);

            if(message != null)
            {
                Type type = message.GetType();
                // Message types with no configured pair leave the animator untouched.
                if(_messageBools.ContainsKey(type))
                {
                    var pair = _messageBools[type];
                    // The name is hashed on each draw. For example, a pair with param "Open" and
                    // boolValue true sets "Open" to true.
                    int param = Animator.StringToHash(pair.param);
                    bool value = pair.boolValue;

                    animatorComponent.SetBool(param, value);
                }
            }
            else if(setBoolOnRefresh)
            {
                int param = Animator.StringToHash(defaultBoolParam);
                bool value = defaultBoolValue;
                animatorComponent.SetBool(param, value);
            }
        }

        public void SubscribeToRefreshMessages(UIController controller)
        {
            foreach (var pair in _messageBools)
            {
                controller.SubscribeToRefreshMessage(pair.Key);
            }
        }

        /// <summary>
        /// Subscribes to no hide messages, so this view reacts only to refresh messages.
        /// </summary>
        public void SubscribeToHideMessages(UIController controller)
        {
        }
    }
}
