namespace Zaltarex
{
    /// <summary>
    /// Currencies by position: Coins is 0, Gems 1, and so on up to GoopPoints at 4.
    /// </summary>
    public enum Currency { Coins, Gems, PrestigePoints, SkillPoints, GoopPoints }
}
