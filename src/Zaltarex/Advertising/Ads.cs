namespace Zaltarex.Advertising
{
    /// <summary>The game's ads: rewarded videos come from the network's provider, which reports through the hub.</summary>
    public static class Ads
    {
        private static IRewardedVideoAdsProvider rewardedVideoProvider;

        /// <summary>Starts the ad network's provider; called once as the game starts.</summary>
        public static void Init()
        {
            if (rewardedVideoProvider != null)
                rewardedVideoProvider.UnregisterEvents();
            rewardedVideoProvider = new NetworkRewardedVideoAdsProvider();
            rewardedVideoProvider.Init();
        }

        public static bool CanShowRewardedVideo(string placement)
        {
            return rewardedVideoProvider.CanShowRewardedVideo(placement);
        }

        public static void ShowRewardedVideo(string placement)
        {
            rewardedVideoProvider.ShowRewardedVideo(placement);
        }
    }
}
