/*
 * Ad provider for rewarded videos, which are loaded, checked and shown per string placement name.
 */
namespace Zaltarex.Advertising
{
	public interface IRewardedVideoAdsProvider : IAdsProvider
	{
		void InitRewardedVideo();
		void LoadRewardedVideo();
		bool CanShowRewardedVideo(string placement);
		void ShowRewardedVideo(string placement);
    }
}
