/*
 * Draws values from Unity's shared random generator: from MathsUtils ranges, as coin flips, from a
 * clamped bell curve or from an array. It can also switch to a fixed seed and then restore the
 * earlier sequence.
 */
using UnityEngine;
using static Zaltarex.Utils.MathsUtils;

namespace Zaltarex.Utils
{
    public static class RandomUtils
    {
        static Random.State resumeState;

        public static float Range(FloatRange range)
        {
            return Random.Range(range.min, range.max);
        }

        public static Vector2 Range(Vector2Range range)
        {
            return new Vector2(Random.Range(range.min.x, range.max.x), Random.Range(range.min.y, range.max.y));
        }

        /// <summary>True with the given chance (0..1).</summary>
        public static bool RandBool(float chance)
        {
            return Random.value < chance;
        }

        /// <summary>A normally distributed value around mean, kept within min..max.</summary>
        public static float GaussianRange(float min, float max, float mean)
        {
            float u1 = 1f - Random.value, u2 = Random.value;
            // Box-Muller transform; the 1e-6 floor keeps Log away from zero, since Random.value
            // can be 1.
            float normal = Mathf.Sqrt(-2f * Mathf.Log(Mathf.Max(u1, 1e-6f))) * Mathf.Cos(2f * Mathf.PI * u2);
            // Spreads min..max over six standard deviations: for example, 0..6 around 3 gives a
            // deviation of 1, and the rare values beyond are clamped.
            return Mathf.Clamp(mean + normal * (max - min) / 6f, min, max);
        }

        public static T ChooseRandom<T>(T[] items)
        {
            return items[Random.Range(0, items.Length)];
        }

        /// <summary>Makes the random numbers that follow repeatable for seed, until ResumeSeed.</summary>
        public static void OverrideSeed(int seed)
        {
            // Only one state is saved, so a second OverrideSeed before ResumeSeed loses the first.
            resumeState = Random.state;
            Random.InitState(seed);
        }

        public static void ResumeSeed()
        {
            Random.state = resumeState;
        }
    }
}
