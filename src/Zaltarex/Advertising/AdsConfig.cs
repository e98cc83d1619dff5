/*
 * Static holder for ad placement enums and an application key string.
 */
namespace Zaltarex.Advertising
{
    public static class AdsConfig
    {
        public enum Placement
        {
            None = 0,
        }

        /// <summary>
        /// The explicit values 0 to 7 keep each placement's number fixed regardless of member
        /// order.
        /// </summary>
        public enum RewardedVideoPlacement
        {
            DoubleOfflineCoins = 0,
            GiftCoins = 1,
            GiftGems = 2,
            GiftSkillGoldBoost = 3,
            CoinsMultiplierTimer = 4,
            BossLootCoinsMultiplier = 5,
            DamageMultiplierPowerUp = 6,
            AutoTapperPowerUp = 7,
        }

        public enum OfferWallPlacement
        {
            None = 0,
            Default = 1,
            MoreGems = 2,
            LessGems = 3,
        }

        /// <summary>
        /// A const string is copied into each assembly that uses it, so changing it means those
        /// assemblies must be rebuilt.
        /// </summary>
        public const string SUPERSONIC_APPLICATION_KEY = "<SUPERSONIC_APPLICATION_KEY>";
    }
}
