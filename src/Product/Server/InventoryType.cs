/*
 * Inventory kinds passed to SaveInventory, numbered 0 to 8, with the three garden kinds last.
 */
namespace Product.Server
{
    public enum InventoryType
    {
        Equipment,
        Goop,
        Artifact,
        Skill,
        Achievement,
        Currency,
        GardenSkill,
        GardenFlower,
        GardenPatch
    }
}
