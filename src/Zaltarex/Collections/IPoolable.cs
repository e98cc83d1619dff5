/*
 * Pooled object contract: Activate takes any arguments and returns an int, and ReturnSelf hands
 * the object back.
 */
namespace Zaltarex.Collections
{
    public interface IPoolable
    {
        int Activate(params object[] activateParams);
        void ReturnSelf();
    }
}
