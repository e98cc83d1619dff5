/*
 * Supplies the timer progress base class with its current time, read from RealUtcTime.RealTime.
 */
#pragma warning disable 0108 //The new keyword is required because it hides inherited member.

namespace Zaltarex.UI
{
    using Zaltarex.Utils;
    using UnityEngine;

    public class UtcTimerProgressModel : TimerProgressModelBase
    {
        protected override double Now
        {
            get { return RealUtcTime.RealTime; }
        }
    }
}
