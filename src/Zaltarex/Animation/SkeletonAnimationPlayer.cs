using Spine.Unity;
using UnityEngine;

namespace Zaltarex.Animation
{
    /// <summary>
    /// Plays animations on the tracks of a skeleton.
    /// </summary>
    public class SkeletonAnimationPlayer : MonoBehaviour
    {
        public SkeletonAnimation skeletonAnimation;

        public void SetAnimation(string animation, bool loop, int track)
        {
            skeletonAnimation.AnimationState.SetAnimation(track, animation, loop);
        }

        /// <summary>Where the animation playing on the track ends, in seconds.</summary>
        public float GetTrackEndTime(int track)
        {
            return skeletonAnimation.AnimationState.GetCurrent(track).AnimationEnd;
        }

        public void SetTrackTime(float time, int track)
        {
            skeletonAnimation.AnimationState.GetCurrent(track).TrackTime = time;
        }
    }
}
