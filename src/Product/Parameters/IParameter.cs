/*
 * Minimal read contract for anything that can return a value of type T.
 */
namespace Product.Parameters
{
    public interface IParameter<T>
    {
        T GetValue();
    }
}
