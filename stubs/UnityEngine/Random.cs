// Stand-in for the Unity engine (UnityEngine): Random, a seedable xorshift128 generator with Unity's ranges.
using System;

namespace UnityEngine
{
    public static class Random
    {
        [Serializable]
        public struct State
        {
            internal uint s0, s1, s2, s3;
        }

        static State current;

        static Random() { InitState(0); }

        public static void InitState(int seed)
        {
            uint s = (uint)seed;
            current.s0 = s;
            current.s1 = current.s0 * 1812433253u + 1u;
            current.s2 = current.s1 * 1812433253u + 1u;
            current.s3 = current.s2 * 1812433253u + 1u;
        }

        public static State state
        {
            get { return current; }
            set { current = value; }
        }

        static uint Next()
        {
            uint t = current.s0 ^ (current.s0 << 11);
            current.s0 = current.s1;
            current.s1 = current.s2;
            current.s2 = current.s3;
            current.s3 = current.s3 ^ (current.s3 >> 19) ^ t ^ (t >> 8);
            return current.s3;
        }

        // In [0, 1], both ends included.
        public static float value => (Next() & 0x7FFFFF) / (float)0x7FFFFF;

        // In [min, max], both ends included.
        public static float Range(float min, float max) => min + (max - min) * value;

        // In [min, max): max is returned only when min == max.
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (max > min) return (int)(min + (long)(Next() % (ulong)((long)max - min)));
            return (int)(min - (long)(Next() % (ulong)((long)min - max)));
        }
    }
}
