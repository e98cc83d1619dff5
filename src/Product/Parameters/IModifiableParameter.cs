/*
 * Parameter whose value can be set. Its event passes handlers the parameter and its new value.
 */
namespace Product.Parameters
{
    public interface IModifiableParameter<T> : IParameter<T>
    {
        event OnParameterChanged<T> OnParameterChanged;

        void SetValue(T value);
    }

    public delegate void OnFormulaValueChanged<V>(FormulaBase<V> formula);
    /// <summary>
    /// Handlers get the concrete ModifiableParameter&lt;T&gt;, not this interface.
    /// </summary>
    public delegate void OnParameterChanged<T>(ModifiableParameter<T> parameter, T value);
}
