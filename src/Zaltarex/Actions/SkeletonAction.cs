/*
 * Base class that gives actions a serialized skeleton animation player to drive.
 */
using Zaltarex.Animation;

namespace Zaltarex.Actions
{
    public abstract class SkeletonAction : ZaltarexAction
    {
        [UnityEngine.SerializeField]
        protected SkeletonAnimationPlayer skeletonAnimationPlayer;
    }
}
