namespace Product.Settings
{
    /// <summary>
    /// Raises the heroes' levels (GameState.HeroLevels).
    /// </summary>
    public static class HeroLevelsManager
    {
        public static void AddHeroLevels(int heroOrder, int levels)
        {
            HeroSettings.GetHero(heroOrder).CurrentLevel += levels;
        }
    }
}
