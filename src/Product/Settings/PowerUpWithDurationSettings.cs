using UnityEngine;
using Zaltarex.Utils;

namespace Product.Settings
{
    /// <summary>A power-up that lasts for a time once it is active.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Power Ups/Power Up With Duration")]
    public class PowerUpWithDurationSettings : PowerUpSettings
    {
        /// <summary>The real UTC time at which the active power-up ends.</summary>
        public double EndTime { get; set; }

        public bool IsTicking => RealUtcTime.RealTime < EndTime;
    }
}
