using System;
using UnityEngine;

namespace Zaltarex.Utils
{
    /// <summary>
    /// The real UTC time in seconds: the clock read once at start, advanced by the engine's real time,
    /// so that changing the device clock while playing changes nothing.
    /// </summary>
    public static class RealUtcTime
    {
        static readonly double startUtc = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;

        public static double RealTime
        {
            get { return startUtc + Time.realtimeSinceStartup; }
        }

        /// <summary>Whether the real time is known; headless the clock is known from the start.</summary>
        public static bool GotRealTime
        {
            get { return true; }
        }
    }

    /// <summary>Sent when the real time becomes known.</summary>
    public class GotUTCTimeMessage
    {
    }
}
