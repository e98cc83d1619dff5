// Stand-in for the Unity engine (UnityEngine): Time, advanced only by EngineLoop.Step.
namespace UnityEngine
{
    public static class Time
    {
        // Kept in double so that many small steps add up exactly enough for timers.
        internal static double timeD, realD;
        internal const double Tolerance = 1e-5;

        public static float time => (float)timeD;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup => (float)realD;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }

        internal static void Advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            deltaTime = step * timeScale;
            timeD += deltaTime;
            realD += step;
        }

        internal static void Reset()
        {
            timeD = realD = 0;
            deltaTime = unscaledDeltaTime = 0;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}
