using UnityEngine;

namespace Product.Settings
{
    /// <summary>
    /// An equipment item the player owns (its save record is a GameState.Equipment); the
    /// InventoryManager keeps one per record, so the same item is always the same object.
    /// </summary>
    public class Equipment : ScriptableObject
    {
        [SerializeField]
        private EquipmentSettings settings;

        public EquipmentSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }
    }
}
