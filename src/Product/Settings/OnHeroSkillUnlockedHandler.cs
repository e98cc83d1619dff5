/*
 * Handler that receives a hero's order number and the unlocked skill's name as a string.
 */
namespace Product.Settings
{
    public delegate void OnHeroSkillUnlockedHandler(int heroOrder, string skill);
}
