using UnityEngine;
using Zaltarex;
using Product;

namespace Product
{
    /// <summary>
    /// A view model of a purchasable entity (skill, weapon shop, upgrade).
    /// </summary>
    public interface IPurchasableModel
    {
        /// <summary>
        /// BigInt, since upgrade prices in an idle game pass int range.
        /// </summary>
        BigInt Cost { get; }
        Currency PriceCurrency { get; }
        bool CanBuy { get; }
    }
}
