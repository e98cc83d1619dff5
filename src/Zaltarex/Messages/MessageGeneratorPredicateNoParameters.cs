using System.Reflection;

namespace Zaltarex.Messages
{
    /// <summary>
    /// Generator of a message without parameters: New returns the message's static instance where it
    /// has one, else a new message.
    /// </summary>
    public abstract class MessageGeneratorPredicateNoParameters<T> : MessageGeneratorPredicateBase<T> where T : class, new()
    {
        static readonly FieldInfo instanceField = typeof(T).GetField("instance", BindingFlags.Public | BindingFlags.Static);

        public override object New()
        {
            return instanceField != null ? instanceField.GetValue(null) : new T();
        }
    }
}
