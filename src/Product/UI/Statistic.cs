/*
 * Statistics numbered by position, from None at 0 to MaxPrestigeStage at 11.
 */
namespace Product.UI
{
	public enum Statistic
	{
		None,
		TotalHeroLevels,
		MaxStage,
		TimesPrestiged,
		MonstersKilled,
		BossesKilled,
		CriticalHits,
		TotalPrestigePoints,
		TotalTaps,
		TotalGiftsCollected,
		TotalGiftsSpawned,
		MaxPrestigeStage
	}
}
