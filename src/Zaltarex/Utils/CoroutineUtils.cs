using System;
using System.Collections;
using UnityEngine;

namespace Zaltarex.Utils
{
    public static class CoroutineUtils
    {
        /// <summary>Runs action once after seconds of game time, on host's coroutines (host.StopCoroutine cancels it).</summary>
        public static Coroutine DelaySeconds(MonoBehaviour host, Action action, float seconds)
        {
            return host.StartCoroutine(Delay(new WaitForSeconds(seconds), action));
        }

        /// <summary>Runs action once after seconds of real time, whatever the time scale.</summary>
        public static Coroutine DelayRealSeconds(MonoBehaviour host, Action action, float seconds)
        {
            return host.StartCoroutine(Delay(new WaitForSecondsRealtime(seconds), action));
        }

        static IEnumerator Delay(object wait, Action action)
        {
            yield return wait;
            action();
        }
    }
}
