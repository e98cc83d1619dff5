/*
 * Timeout kept as doubles: set by end time or by seconds remaining, checked, and cleared.
 */
using UnityEngine;

namespace Zaltarex.Utils {
  public interface ITimeout {
    double EndTime { get; }

    double Now { get; }

    double SecondsToTimeout { get; }

    bool IsTicking();

    bool IsSet();
    
    void SetTimeout(double endTime);

    void SetSecondsToTimeout(double secondsToTimeout);

    void ClearTimeout();
  }
}
