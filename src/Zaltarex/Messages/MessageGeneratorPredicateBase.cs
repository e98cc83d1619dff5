namespace Zaltarex.Messages
{
    /// <summary>An asset that names the message type T and makes such messages for a button to dispatch.</summary>
    public abstract class MessageGeneratorPredicateBase<T> : MessagePredicateBase<T>, IMessageGenerator
    {
        public abstract object New();
    }
}
