/*
 * Test controller that accepts a message of any generic type T.
 */
namespace TestUIFlow
{
    public interface ITestController
    {
        void OnMessage<T>(T message);
    }
}
