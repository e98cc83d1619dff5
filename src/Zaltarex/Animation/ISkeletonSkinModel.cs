/*
 * Model that returns a skin name by index, index 0 by default.
 */
namespace Zaltarex.Animation
{
    public interface ISkeletonSkinModel : IModel
    {
        string GetSkin(int index = 0);
    }
}
