/*
 * Gives the real UTC time in whole Unix seconds, fractions dropped.
 */
using System;

namespace Zaltarex.Utils
{
    public static class TimeUtils
    {
        public static long NowUnixTimestamp()
        {
            return (long)RealUtcTime.RealTime;
        }
    }
}
