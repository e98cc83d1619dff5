using UnityEngine;
using Zaltarex.Advertising;
using Zaltarex.Utils;
using static Zaltarex.GameState;

namespace Product.Settings
{
    /// <summary>A power-up and the rewarded-video placement that gives it.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Power Ups/Power Up")]
    public class PowerUpSettings : ScriptableObject
    {
        [SerializeField]
        private PowerUpType powerUpType;
        [SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
        private string rvPlacement;

        public PowerUpType PowerUpType => powerUpType;

        public string RvPlacement => rvPlacement;
    }
}
