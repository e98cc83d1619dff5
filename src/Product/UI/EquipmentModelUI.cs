/*
 * Supplies EquipmentModelBase's Item from an Equipment reference set in the Unity inspector,
 * returned unchanged.
 */
using UnityEngine;
using Product.Settings;

namespace Product.UI
{
    public class EquipmentModelUI : EquipmentModelBase
    {
        [SerializeField]
        private Equipment equipment;

        public override Equipment Item
        {
            get
            {
                return equipment;
            }
        }
    }
}
