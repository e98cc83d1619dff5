/*
 * Handler that receives a hero's order number and its new level.
 */
using Product.Parameters;

namespace Product.Upgrades
{
    public delegate void OnHeroLevelChangedHandler(int heroOrder, int heroLevel);
}
