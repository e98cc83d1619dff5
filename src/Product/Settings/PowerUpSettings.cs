/*
 * Defines a power-up asset that doubles as its own reward model: any reward built from it is a
 * power-up reward of exactly one unit, identified by the power-up type's name.
 */
using UnityEngine;
using Zaltarex.Advertising;
using Zaltarex.Utils;
using static Zaltarex.GameState;

namespace Product.Settings
{
    /// <summary>A power-up, the rewarded-video placement that gives it, and the reward of one of it.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Power Ups/Power Up")]
    public class PowerUpSettings : ScriptableObject, IPowerUpRewardModel
    {
        [SerializeField]
        private PowerUpType powerUpType;
        [SerializeField, EnumBasedString(typeof(AdsConfig.RewardedVideoPlacement))]
        private string rvPlacement;

        public PowerUpType PowerUpType => powerUpType;

        public string RvPlacement => rvPlacement;

        public RewardType GetRewardType()
        {
            return RewardType.PowerUp;
        }

        public string GetPowerUpType()
        {
            // This is the enum member's name, so renaming a PowerUpType member changes the string
            // returned here.
            return powerUpType.ToString();
        }

        public int GetAmount()
        {
            return 1;
        }
    }
}
