/*
 * Receives messages of any reference type T through one generic method.
 */
namespace Zaltarex
{
    public interface IMessageHandler
    {
        void OnMessage<T>(T message) where T : class;
    }
}
