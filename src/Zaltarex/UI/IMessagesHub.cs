namespace Zaltarex.UI
{
    /// <summary>
    /// A hub local to a UI object: a message dispatched here reaches that object's UI only.
    /// </summary>
    public interface IMessagesHub
    {
        void Dispatch<T>(T message) where T : class;
    }
}
