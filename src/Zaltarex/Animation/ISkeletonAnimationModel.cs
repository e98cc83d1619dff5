/*
 * Model that returns an animation name by index, index 0 by default.
 */
namespace Zaltarex.Animation
{
    public interface ISkeletonAnimationModel : IModel
    {
        string GetAnimation(int index = 0);
    }
}
