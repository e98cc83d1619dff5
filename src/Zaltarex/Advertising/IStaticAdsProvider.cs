/*
 * Ad provider whose static ads are loaded, checked, shown and destroyed per AdsConfig.Placement;
 * it also says whether a click closes the ad.
 */
namespace Zaltarex.Advertising
{
	public interface IStaticAdsProvider : IAdsProvider
	{
		bool ClickClosesStaticAd { get; }

		void InitStaticAds();
		void LoadStaticAd(AdsConfig.Placement placement);
		bool CanShowStaticAd(AdsConfig.Placement placement);
		void ShowStaticAd(AdsConfig.Placement placement);
		void DestroyStaticAd(AdsConfig.Placement placement);
	}
}
