namespace Product.Parameters
{
    /// <summary>A formula giving a value of type V.</summary>
    public abstract class FormulaBase<V>
    {
    }
}
