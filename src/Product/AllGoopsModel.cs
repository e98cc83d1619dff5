using UnityEngine;

using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;

using Product.Settings;

namespace Product
{
    /// <summary>
    /// <see cref="ZaltarexScriptableObject"/> that enables dynamic updates of total pet damage percent 
    /// across all shards.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/All Goops Model")]
    public class AllGoopsModel : ZaltarexScriptableObject, ITextModel
    {
        /// <summary>
        /// Total percent of pet damage. 0.5f is 50%.
        /// </summary>
        /// <remarks>
        /// Automatically reset when the object awakes.
        /// </remarks>
        public float TotalPetDamagePercent { get; set; }

        /// <summary>
        /// Total calculated pet damage based on tap damage and total pet damage percent.
        /// </summary>
        public BigInt PetDamage 
            => MasterHeroSettings.TapDamage.MultiplyAndRound(TotalPetDamagePercent, RoundingMethod.Ceil) * MasterHeroSettings.PetDamageMultiplier.GetValue();

        /// <summary>
        /// Clearing the percent on every game awake keeps a value left in the asset from an earlier
        /// session from being counted again; shards are expected to add their share after this
        /// runs.
        /// </summary>
        public override void OnGameAwake()
        {
            // The base call runs first, so its own awake work is done before the percent is
            // cleared.
            base.OnGameAwake();
            TotalPetDamagePercent = 0f;
        }

        /// <summary>
        /// Calculated pet damage as a string.
        /// </summary>
        public string GetText(int index = 0)
            => PetDamage.ToString();
    }
}
