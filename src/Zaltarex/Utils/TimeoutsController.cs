using System;
using UnityEngine;

namespace Zaltarex.Utils
{
    /// <summary>
    /// Runs actions after long delays (hours) of real time, whatever the time scale.
    /// </summary>
    public class TimeoutsController : ScriptableObject
    {
        /// <summary>Runs action once after seconds of real time, on host's coroutines.</summary>
        public Coroutine LongDelaySeconds(MonoBehaviour host, Action action, int seconds)
        {
            return CoroutineUtils.DelayRealSeconds(host, action, seconds);
        }
    }
}
