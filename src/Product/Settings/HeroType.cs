/*
 * Hero attack types Melee, Ranged and Spell, numbered 0 to 2.
 */
namespace Product.Settings
{
    public enum HeroType
    {
        Melee,
        Ranged,
        Spell
    }
}
