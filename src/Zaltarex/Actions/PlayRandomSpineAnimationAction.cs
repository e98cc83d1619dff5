/*
 * Plays one animation, picked at random from a serialized list, on a skeleton player and can start
 * it at a random point. The skeleton is initialized first if it has no animation state yet. The
 * first frame is rendered at once so the new pose shows immediately.
 */
using Spine.Unity;
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex.Actions
{
    public class PlayRandomSpineAnimationAction : SkeletonAction
    {
        /// <summary>
        /// One choice from the list: the animation name, whether it loops, the track it plays on,
        /// and whether playback begins at a random time.
        /// </summary>
        [System.Serializable]
        public class AnimationConfig
        {
            [SpineAnimation(" ", " ", true, dataField = "skeletonAnimationPlayer")]
            public string animation;
            public bool loop;
            public int track;

            public bool shouldStartFromRandomTime;
        }

        [SerializeField]
        AnimationConfig[] animations;

        [ContextMenu("Activate Action")]
        protected override void _ActivateAction()
        {
            AnimationConfig config = RandomUtils.ChooseRandom(animations);

            if (skeletonAnimationPlayer.skeletonAnimation.AnimationState == null)
            {
                skeletonAnimationPlayer.skeletonAnimation.Initialize(false);
            }

            skeletonAnimationPlayer.SetAnimation(config.animation, config.loop, config.track);

            if (config.shouldStartFromRandomTime)
            {
                float endTime = skeletonAnimationPlayer.GetTrackEndTime(config.track);
                // Unity's float Random.Range includes both ends, so a track ending at 2 seconds
                // can start anywhere from 0 to 2.
                float randomTime = Random.Range(0, endTime);
                skeletonAnimationPlayer.SetTrackTime(randomTime, config.track);
            }

            skeletonAnimationPlayer.skeletonAnimation.RenderFirstFrame();
        }
    }
}
