namespace Zaltarex.Utils
{
    public static class Utilities
    {
        /// <summary>False for a destroyed engine object, which compares equal to null.</summary>
        public static bool IsAlive(UnityEngine.Object obj)
        {
            return obj != null;
        }

        /// <summary>A hash of text that is the same on every run (32-bit FNV-1a), unlike string.GetHashCode.</summary>
        public static int StableHash(string text)
        {
            uint hash = 2166136261;
            foreach (char c in text)
                hash = (hash ^ c) * 16777619;
            return (int)hash;
        }
    }
}
