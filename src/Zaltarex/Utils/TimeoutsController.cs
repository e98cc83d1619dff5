using System;
using UnityEngine;

namespace Zaltarex.Utils
{
    /// <summary>
    /// Runs actions after long delays (hours) of real time, whatever the time scale.
    /// </summary>
    public class TimeoutsController : ScriptableObject
    {
        /// <summary>
        /// Runs action once after seconds of real time, on host's coroutines. The callers give the whole
        /// seconds left to a time, cut toward zero, so the action runs a second later, once that time has passed.
        /// </summary>
        public Coroutine LongDelaySeconds(MonoBehaviour host, Action action, int seconds)
        {
            return CoroutineUtils.DelayRealSeconds(host, action, seconds + 1);
        }
    }
}
