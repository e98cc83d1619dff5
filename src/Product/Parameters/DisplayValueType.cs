/*
 * Int, Float or Percent display choice; Product.UI declares an enum with the same name and
 * members.
 */
namespace Product.Parameters
{
    public enum DisplayValueType
    {
        Int,
        Float,
        Percent,
    }
}
