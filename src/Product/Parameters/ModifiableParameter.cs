using UnityEngine;

namespace Product.Parameters
{
    /// <summary>A game value that bonuses and its owner change, raising OnParameterChanged after each change.</summary>
    public abstract class ModifiableParameter<T> : ScriptableObject, IModifiableParameter<T>
    {
        [SerializeField]
        private T value;

        public event OnParameterChanged<T> OnParameterChanged;

        public T GetValue()
        {
            return value;
        }

        public void SetValue(T value)
        {
            this.value = value;
            if (OnParameterChanged != null)
                OnParameterChanged(this, value);
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
