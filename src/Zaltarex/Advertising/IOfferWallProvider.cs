/*
 * Ad provider that adds an offer wall, shown with an optional placement name.
 */
namespace Zaltarex.Advertising
{
	public interface IOfferWallProvider : IAdsProvider
	{
		void InitOfferWall();
        bool CanShowOfferWall();
		void ShowOfferWall(string placement = null);
	}
}
