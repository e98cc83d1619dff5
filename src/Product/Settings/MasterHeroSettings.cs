/*
 * Holds the master hero's tap damage and pet damage multiplier in one settings asset, read through
 * static properties on the singleton instance.
 */
using UnityEngine;
using Zaltarex;
using Product.Parameters;

namespace Product.Settings
{
    /// <summary>
    /// The master hero's tap damage and the multiplier of the pet's damage.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Master Hero Settings")]
    public class MasterHeroSettings : ScriptableSingleton<MasterHeroSettings>
    {
        [SerializeField] private ModifiableBigIntParameter tapDamage;
        [SerializeField] private ModifiableFloatParameter petDamageMultiplier;

        public static BigInt TapDamage
        {
            // Computed by GetValue on every read, not cached.
            get { return Instance.tapDamage.GetValue(); }
        }

        public static ModifiableFloatParameter PetDamageMultiplier
        {
            // Returns the parameter object itself rather than one value.
            get { return Instance.petDamageMultiplier; }
        }
    }
}
