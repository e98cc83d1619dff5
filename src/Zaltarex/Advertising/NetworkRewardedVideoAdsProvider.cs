/*
 * Bridges the ad network's rewarded-video events to the global message hub. Init leads through
 * InitRewardedVideo to RegisterEvents, which subscribes four handlers; each handler turns its
 * event into one hub message carrying the placement. CanShowRewardedVideo and ShowRewardedVideo
 * pass the placement straight to the network. UnregisterEvents undoes the subscription, and
 * Ads.Init calls it before replacing a provider.
 */
using AdNetwork;
using Zaltarex.Messages;

namespace Zaltarex.Advertising
{
    /// <summary>Rewarded videos of the ad network, reported through the hub with the rewarded-video messages.</summary>
    public class NetworkRewardedVideoAdsProvider : IRewardedVideoAdsProvider
    {
        public void Init()
        {
            InitRewardedVideo();
        }

        public void InitRewardedVideo()
        {
            RegisterEvents();
        }

        /// <summary>
        /// Each call adds the handlers again, so calling it twice makes every event dispatch two
        /// messages until UnregisterEvents has been called as often.
        /// </summary>
        public void RegisterEvents()
        {
            RewardedVideoNetwork.VideoStarted += OnVideoStarted;
            RewardedVideoNetwork.VideoRewarded += OnVideoRewarded;
            RewardedVideoNetwork.VideoClosed += OnVideoClosed;
            RewardedVideoNetwork.VideoFailed += OnVideoFailed;
        }

        /// <summary>
        /// The events are reached through the network type, so an instance dropped without this
        /// call keeps receiving them and dispatching messages.
        /// </summary>
        public void UnregisterEvents()
        {
            RewardedVideoNetwork.VideoStarted -= OnVideoStarted;
            RewardedVideoNetwork.VideoRewarded -= OnVideoRewarded;
            RewardedVideoNetwork.VideoClosed -= OnVideoClosed;
            RewardedVideoNetwork.VideoFailed -= OnVideoFailed;
        }

        /// <summary>The network loads its videos itself.</summary>
        public void LoadRewardedVideo()
        {
        }

        public void OnApplicationPause(bool isPaused)
        {
        }

        public bool CanShowRewardedVideo(string placement)
        {
            return RewardedVideoNetwork.IsAvailable(placement);
        }

        public void ShowRewardedVideo(string placement)
        {
            RewardedVideoNetwork.Show(placement);
        }

        private void OnVideoStarted(string placement)
        {
            GlobalMessagesHub.Instance.Dispatch(new RewardedVideoStartedMessage(placement));
        }

        private void OnVideoRewarded(string placement)
        {
            GlobalMessagesHub.Instance.Dispatch(new WatchedRewardedVideoMessage(placement));
        }

        /// <summary>A video closed after its reward has ended; one closed before it was skipped.</summary>
        private void OnVideoClosed(string placement, bool rewarded)
        {
            if (rewarded)
                GlobalMessagesHub.Instance.Dispatch(new RewardedVideoEndedMessage(placement));
            else
                GlobalMessagesHub.Instance.Dispatch(new RewardedVideoSkippedMessage(placement));
        }

        private void OnVideoFailed(string placement)
        {
            GlobalMessagesHub.Instance.Dispatch(new RewardedVideoFailedMessage(placement));
        }
    }
}
