using UnityEngine;
using Product.Settings;

namespace Product.UI
{
    /// <summary>
    /// A scene object that stands for an equipment item.
    /// </summary>
    public abstract class EquipmentModelBase : MonoBehaviour
    {
        public abstract Equipment Item { get; }
    }
}
