/*
 * Lets Animator events raise messages: the event passes an index, the matching serialized
 * generator builds a fresh message, and the global hub dispatches it.
 */
using System;
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Zaltarex
{
    [RequireComponent(typeof(Animator))]
    public class AnimatorEventMessageDispatcher : MonoBehaviour
    {
        [ImplementsAllInterfaces(typeof(IMessageGenerator))]
        [SerializeField]
        private UnityEngine.Object[] messagesToDispatch;

        public void Dispatch(int index)
        {
            // An index at or past the array length does nothing.
            if(index < messagesToDispatch.Length)
            {
                IMessageGenerator messageGenerator = messagesToDispatch[index] as IMessageGenerator;
                var message = messageGenerator.New();
                GlobalMessagesHub.Instance.Dispatch(message);
            }
        }
    }
}
