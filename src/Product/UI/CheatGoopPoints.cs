/*
 * Debug button that grants the inspector-set number of goop points on each click.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.UI;

namespace Product.UI
{
    public class CheatGoopPoints : NormalButton
    {
        [SerializeField] int goopPointsToAdd;

        public override void OnClick()
        {
            CurrencyManager.EarnAmount(Currency.GoopPoints, goopPointsToAdd, true);
        }
    }
}
