using System;
using System.Collections.Generic;

namespace Zaltarex.Messages
{
    /// <summary>
    /// The game-wide message hub. A message reaches the handlers subscribed to its exact runtime type,
    /// synchronously and in subscription order. Handlers may dispatch, subscribe and unsubscribe while
    /// a message is being delivered.
    /// </summary>
    public class GlobalMessagesHub
    {
        public static readonly GlobalMessagesHub Instance = new GlobalMessagesHub();

        readonly Dictionary<Type, List<IMessageHandler>> handlers = new Dictionary<Type, List<IMessageHandler>>();

        public void Subscribe<T>(IMessageHandler handler)
        {
            Subscribe(typeof(T), handler);
        }

        public void Subscribe(Type messageType, IMessageHandler handler)
        {
            List<IMessageHandler> list;
            if (!handlers.TryGetValue(messageType, out list))
                handlers[messageType] = list = new List<IMessageHandler>();
            if (!list.Contains(handler))
                list.Add(handler);
        }

        public void Unsubscribe<T>(IMessageHandler handler)
        {
            Unsubscribe(typeof(T), handler);
        }

        public void Unsubscribe(Type messageType, IMessageHandler handler)
        {
            List<IMessageHandler> list;
            if (handlers.TryGetValue(messageType, out list))
                list.Remove(handler);
        }

        public void Dispatch(object message)
        {
            List<IMessageHandler> list;
            if (!handlers.TryGetValue(message.GetType(), out list))
                return;
            foreach (IMessageHandler handler in list.ToArray())
                handler.OnMessage(message);
        }

        /// <summary>Forgets every subscription, as a new run of the game starts with none.</summary>
        public void Clear()
        {
            handlers.Clear();
        }
    }
}
