/*
 * Plays the serialized audio event when an Animator state is entered, exited, or both, as two
 * inspector flags choose.
 */
using Zaltarex.Audio;
using UnityEngine;

namespace Zaltarex.Animation
{
    public class AudioEventPlayerState : StateMachineBehaviour
    {
        [SerializeField] private bool playAtBeginningOfAnimation;
        [SerializeField] private bool playAtEndOfAnimation;
        [SerializeField] private AudioEvent audioEvent;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (playAtBeginningOfAnimation)
                audioEvent.Play();
        }

        /// <summary>
        /// With both flags set, the event plays once on entry and again here on exit.
        /// </summary>
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (playAtEndOfAnimation)
                audioEvent.Play();
        }
    }
}
