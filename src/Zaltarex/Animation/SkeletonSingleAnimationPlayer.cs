namespace Zaltarex.Animation
{
    /// <summary>
    /// A SkeletonAnimationPlayer for a skeleton that plays one animation at a time.
    /// </summary>
    public class SkeletonSingleAnimationPlayer : SkeletonAnimationPlayer
    {
    }
}
