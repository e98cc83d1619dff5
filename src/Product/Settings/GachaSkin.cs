/*
 * Chest and reward skins, with None at 0 and the rest following by position.
 */
namespace Product.Settings
{
    public enum GachaSkin
    {
        None,
        SmallChest,
        MediumChest,
        LargeChest,
        PetShard,
        Artifact,
        SkillPoint,
        Tournament,
    }
}
