using UnityEngine;

namespace Product
{
    /// <summary>
    /// A tier of equipment capacity: the capacity it gives, its price in gems and the stage it needs.
    /// InventoryManager holds the tiers in the order they are bought.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Equipment Capacity Tier")]
    public class EquipmentCapacityTier : ScriptableObject, IEquipmentCapacityTier
    {
        [SerializeField]
        private int capacity;
        [SerializeField]
        private int price;
        [SerializeField]
        private int stageRequirement;

        public int Capacity => capacity;

        public int Price => price;

        public int StageRequirement => stageRequirement;
    }
}
