/*
 * Model that returns a placement name as a string.
 */
namespace Zaltarex.Advertising
{
    public interface IRvPlacementModel : IModel
    {
        string GetPlacement();
    }
}
