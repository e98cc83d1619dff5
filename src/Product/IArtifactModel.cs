/*
 * Contract for an artifact: its settings, name and icon, bonus type and value, all-damage bonus,
 * level, cost and currency, whether it can be bought, total invested, and an Upgrade action.
 */
using UnityEngine;
using Zaltarex;
using Product;
using Product.Settings;

namespace Product
{
    public interface IArtifactModel : IModel
    {
        ArtifactSettings ArtifactSettings { get; }
        string Name { get; }
        int Order { get; }
        Sprite Icon { get; }
        string BonusType { get; }
        float BonusValue { get; }
        float AllDamageBonus { get; }
        int CurrentLevel { get; }
        /// <summary>
        /// Cost is an int here, unlike the BigInt Cost of IPurchasableModel, which this interface
        /// does not extend.
        /// </summary>
        int Cost { get; }
        Currency PriceCurrency { get; }
        bool CanBuy { get; }
        int TotalInvested { get; }

        void Upgrade();
    }
}
