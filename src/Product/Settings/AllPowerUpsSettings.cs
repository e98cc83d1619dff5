/*
 * Finds power-ups by comparing each PowerUpType's name with the given string, and reads the found
 * one's rewarded-video placement.
 */
using UnityEngine;
using Zaltarex;

namespace Product.Settings
{
    /// <summary>The power-ups, found by the name of their PowerUpType.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Power Ups/All Power Ups")]
    public class AllPowerUpsSettings : ScriptableSingleton<AllPowerUpsSettings>
    {
        [SerializeField]
        private PowerUpSettings[] powerUps;

        public PowerUpSettings GetPowerUp(string powerUpType)
        {
            // The first match wins, and null comes back when none matches.
            return System.Array.Find(powerUps, powerUp => powerUp.PowerUpType.ToString() == powerUpType);
        }

        public string GetPlacementForPowerUp(string powerUpType)
        {
            // An unknown type makes GetPowerUp return null, so this line throws.
            return GetPowerUp(powerUpType).RvPlacement;
        }
    }
}
