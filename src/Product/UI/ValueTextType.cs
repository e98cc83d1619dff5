/*
 * Value text formats: BigInt is 0, Int 1, Float 2 and Percent 3.
 */
namespace Product.UI
{
    public enum ValueTextType
    {
        BigInt,
        Int,
        Float,
        Percent
    }
}
