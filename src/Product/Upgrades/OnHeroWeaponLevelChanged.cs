/*
 * Handler that receives a hero's order number and its weapon level.
 */
namespace Product.Upgrades
{
    public delegate void OnHeroWeaponLevelChanged(int heroOrder, int heroWeaponLevel);
}
