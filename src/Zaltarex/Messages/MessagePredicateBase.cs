using System;
using UnityEngine;

namespace Zaltarex.Messages
{
    /// <summary>An asset that names the message type T.</summary>
    public abstract class MessagePredicateBase<T> : ScriptableObject, IMessagePredicate
    {
        public MessagePredicateBase() { }

        public Type GetMessageType()
        {
            return typeof(T);
        }
    }
}
