using Zaltarex.Messages;

namespace Product
{
    /// <summary>
    /// Names a message type that carries a goop.
    /// </summary>
    public interface IGoopMessagePredicate : IMessagePredicate
    {
    }
}
