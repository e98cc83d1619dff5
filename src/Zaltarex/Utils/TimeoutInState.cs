namespace Zaltarex.Utils
{
    /// <summary>
    /// A timeout kept in the saved state (GameState._Timeouts) under its id, so it outlives a restart.
    /// Times are real UTC seconds; an unset timeout ends at 0.
    /// </summary>
    public class TimeoutInState : ITimeout
    {
        private readonly string id;

        public TimeoutInState(string id)
        {
            this.id = id;
        }

        private GameState.Timeout Saved
        {
            get { return GameState.Instance._Timeouts.Find(timeout => timeout.Id == id); }
        }

        public double EndTime
        {
            get { return IsSet() ? Saved.EndTime : 0; }
        }

        public double Now
        {
            get { return RealUtcTime.RealTime; }
        }

        public double SecondsToTimeout
        {
            get { return EndTime - Now; }
        }

        public bool IsTicking()
        {
            return IsSet() && SecondsToTimeout > 0;
        }

        public bool IsSet()
        {
            return Saved != null;
        }

        public void SetTimeout(double endTime)
        {
            if (!IsSet())
                GameState.Instance._Timeouts.Add(new GameState.Timeout { Id = id });
            Saved.EndTime = endTime;
        }

        public void SetSecondsToTimeout(double secondsToTimeout)
        {
            SetTimeout(Now + secondsToTimeout);
        }

        public void ClearTimeout()
        {
            GameState.Instance._Timeouts.RemoveAll(timeout => timeout.Id == id);
        }
    }
}
