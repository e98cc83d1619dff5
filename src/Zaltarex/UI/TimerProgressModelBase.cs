using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// The progress of a timer, from 0 when it starts to 1 when it ends, on the clock of Now (game
    /// time unless a subclass says otherwise). A timer that was never started reads as ended.
    /// </summary>
    public abstract class TimerProgressModelBase : ScriptableObject, IProgressModel
    {
        double startTime;
        double endTime;

        protected virtual double Now
        {
            get { return Time.time; }
        }

        public void StartTimer(double seconds)
        {
            startTime = Now;
            endTime = startTime + seconds;
        }

        public float GetProgress(int index = 0)
        {
            if (endTime <= startTime)
                return 1f;
            return Mathf.Clamp01((float)((Now - startTime) / (endTime - startTime)));
        }
    }
}
