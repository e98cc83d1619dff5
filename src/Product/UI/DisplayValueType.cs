/*
 * Has the same names as Product.Parameters.DisplayValueType, but it is a distinct type, so
 * assigning one to the other needs a cast.
 */
namespace Product.UI
{
    public enum DisplayValueType
    {
        Int,
        Float,
        Percent
    }
}
