using System;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;

namespace Zaltarex.UI
{
    /// <summary>
    /// Draws the UI below it. It gathers the views, draw conditions, message filters and subscribers
    /// on its object and its children (a child with a UIController of its own is that controller's),
    /// subscribes to the message types the subscribers ask for, and on such a message or a Refresh
    /// shows its object and draws the views when the filters pass and every condition holds, or hides
    /// its object when a condition fails.
    /// </summary>
    public class UIController : MonoBehaviour, IMessageHandler, IMessagesHub
    {
        readonly List<IUIView> views = new List<IUIView>();
        readonly List<IShouldDraw> conditions = new List<IShouldDraw>();
        readonly List<IMessagesFilter> filters = new List<IMessagesFilter>();
        readonly List<IUIMessagesSubscriber> subscribers = new List<IUIMessagesSubscriber>();
        readonly List<Type> refreshMessages = new List<Type>();
        readonly HashSet<IUIMessagesSubscriber> initializedSubscribers = new HashSet<IUIMessagesSubscriber>();
        readonly HashSet<IUIView> initializedViews = new HashSet<IUIView>();
        bool initialized;

        protected void Awake()
        {
            Gather(transform);
        }

        void Gather(Transform part)
        {
            views.AddRange(part.GetComponents<IUIView>());
            conditions.AddRange(part.GetComponents<IShouldDraw>());
            filters.AddRange(part.GetComponents<IMessagesFilter>());
            subscribers.AddRange(part.GetComponents<IUIMessagesSubscriber>());
            foreach (Transform child in part)
                if (child.GetComponent<UIController>() == null)
                    Gather(child);
        }

        /// <summary>
        /// Initialization runs here unless a UIOneTimeInitializationMessage forced it earlier: the
        /// subscribers' Awake has run by then.
        /// </summary>
        protected void Start()
        {
            OneTimeInitialization();
        }

        void OneTimeInitialization()
        {
            if (initialized)
                return;
            initialized = true;
            InitializeWoken();
        }

        /// <summary>
        /// A child that starts hidden has not woken (the engine runs Awake when an object first becomes
        /// active): its subscribers and views are initialized, and drawn, from the first frame or refresh
        /// that finds it active.
        /// </summary>
        void InitializeWoken()
        {
            foreach (IUIMessagesSubscriber subscriber in subscribers)
                if (IsActive(subscriber) && initializedSubscribers.Add(subscriber))
                {
                    subscriber.SubscribeToRefreshMessages(this);
                    subscriber.SubscribeToHideMessages(this);
                }
            foreach (IUIView view in views)
                if (IsActive(view) && initializedViews.Add(view))
                    view.OneTimeInitialization();
        }

        protected void Update()
        {
            if (initialized && (initializedViews.Count < views.Count || initializedSubscribers.Count < subscribers.Count))
                InitializeWoken();
        }

        static bool IsActive(object part)
        {
            return ((Component)part).gameObject.activeInHierarchy;
        }

        public void SubscribeToRefreshMessage(Type messageType)
        {
            refreshMessages.Add(messageType);
            GlobalMessagesHub.Instance.Subscribe(messageType, this);
        }

        protected void OnDestroy()
        {
            foreach (Type messageType in refreshMessages)
                GlobalMessagesHub.Instance.Unsubscribe(messageType, this);
        }

        public void OnMessage<T>(T message) where T : class
        {
            if (message.GetType() == typeof(UIOneTimeInitializationMessage))
                OneTimeInitialization();
            else
                Refresh(message);
        }

        public void Dispatch<T>(T message) where T : class
        {
            OnMessage(message);
        }

        /// <summary>
        /// A null message is a plain refresh. A message a filter turns down changes nothing.
        /// </summary>
        public void Refresh(object message = null)
        {
            foreach (IMessagesFilter filter in filters)
                if (!filter.ShouldHandleMessage(message))
                    return;
            foreach (IShouldDraw condition in conditions)
            {
                if (!condition.ShouldDraw(message))
                {
                    gameObject.SetActive(false);
                    return;
                }
            }
            gameObject.SetActive(true);
            if (initialized)
                InitializeWoken();
            foreach (IUIView view in views)
                if (IsActive(view) || initializedViews.Contains(view))
                    view.Draw(message);
        }
    }
}
