// Stand-in for the rewarded-video ad network SDK: it has no ad unless a test arms one for a placement;
// a shown ad reports its start, then its end, on later frames, as a network does.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AdNetwork
{
    public enum AdOutcome { Watched, Skipped, Failed }

    public static class RewardedVideoNetwork
    {
        public static event Action<string> VideoStarted;
        public static event Action<string> VideoRewarded;
        /// <summary>The bool is true when the video was watched to its reward.</summary>
        public static event Action<string, bool> VideoClosed;
        public static event Action<string> VideoFailed;

        private static readonly Dictionary<string, AdOutcome> armed = new Dictionary<string, AdOutcome>();

        /// <summary>For tests only: the next ad of placement plays to this outcome.</summary>
        public static void Arm(string placement, AdOutcome outcome)
        {
            armed[placement] = outcome;
        }

        public static bool IsAvailable(string placement)
        {
            return armed.ContainsKey(placement);
        }

        public static void Show(string placement)
        {
            AdOutcome outcome;
            if (!armed.TryGetValue(placement, out outcome))
            {
                VideoFailed?.Invoke(placement);
                return;
            }
            armed.Remove(placement);
            GameObject player = new GameObject("AdNetwork");
            player.AddComponent<AdPlayer>().StartCoroutine(Play(placement, outcome, player));
        }

        private static IEnumerator Play(string placement, AdOutcome outcome, GameObject player)
        {
            yield return null;
            if (outcome == AdOutcome.Failed)
            {
                VideoFailed?.Invoke(placement);
            }
            else
            {
                VideoStarted?.Invoke(placement);
                yield return null;
                if (outcome == AdOutcome.Watched)
                    VideoRewarded?.Invoke(placement);
                VideoClosed?.Invoke(placement, outcome == AdOutcome.Watched);
            }
            UnityEngine.Object.Destroy(player);
        }

        private class AdPlayer : MonoBehaviour
        {
        }
    }
}
