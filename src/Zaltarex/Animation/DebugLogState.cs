/*
 * Animator state behaviour holding an inspector-set name; its enter and exit callbacks are empty,
 * so it performs no action when the state runs.
 */
using UnityEngine;

namespace Zaltarex.Animation
{
    public class DebugLogState : StateMachineBehaviour
    {
        [SerializeField] string stateName;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }
}
