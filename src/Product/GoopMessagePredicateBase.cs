using Zaltarex.Messages;

namespace Product
{
    /// <summary>
    /// Predicate asset for a goop message type.
    /// </summary>
    public abstract class GoopMessagePredicateBase<T> : MessagePredicateBase<T>, IGoopMessagePredicate
    {
    }
}
