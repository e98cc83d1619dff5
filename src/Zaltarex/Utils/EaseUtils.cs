namespace Zaltarex.Utils
{
    /// <summary>
    /// Easing curves: each maps 0..1 onto 0..1, starting at 0 and ending at 1.
    /// </summary>
    public static class EaseUtils
    {
        /// <summary>Starts slow and speeds up (quadratic).</summary>
        public static float SimpleEaseIn(float t)
        {
            return t * t;
        }

        /// <summary>Starts fast and slows down (quadratic).</summary>
        public static float SimpleEaseOut(float t)
        {
            return t * (2 - t);
        }

        /// <summary>Starts fast and slows down more sharply (cubic).</summary>
        public static float EaseOut(float t)
        {
            float u = 1 - t;
            return 1 - u * u * u;
        }
    }
}
