using System;

namespace Zaltarex.Messages
{
    /// <summary>A scene generator of T messages that also names their type.</summary>
    public abstract class MessageGeneratorPredicateComponent<T> : MessageGeneratorComponent<T>, IMessagePredicate
    {
        public Type GetMessageType()
        {
            return typeof(T);
        }
    }
}
