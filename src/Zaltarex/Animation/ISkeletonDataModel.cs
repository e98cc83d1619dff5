/*
 * Model that returns a SkeletonDataAsset by index, index 0 by default.
 */
using Spine.Unity;

namespace Zaltarex.Animation
{
    public interface ISkeletonDataModel : IModel
    {
        SkeletonDataAsset GetSkeletonData(int index = 0);
    }
}
