/*
 * Handler called with one HeroSettings argument for the hero that evolved.
 */
namespace Product.Settings
{
    public delegate void OnHeroEvolvedHandler(HeroSettings hero);
}
