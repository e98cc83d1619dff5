namespace Zaltarex.Utils
{
    public static class Utilities
    {
        /// <summary>False for a destroyed engine object, which compares equal to null.</summary>
        public static bool IsAlive(UnityEngine.Object obj)
        {
            return obj != null;
        }
    }
}
