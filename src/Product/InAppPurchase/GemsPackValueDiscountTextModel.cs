/*
 * Produces, as text, the whole percentage by which a larger gem pack beats a base pack on default
 * USD price per gem. Both serialized references are expected to implement IIAPRewardModel.
 */
using UnityEngine;
using Zaltarex.Locale;
using Zaltarex.UI;
using Zaltarex.Utils;
#pragma warning disable 0618 // unable to change method names as its from an external asset


namespace Product.InAppPurchase
{
	public class GemsPackValueDiscountTextModel : MonoBehaviour, ITextModel
	{
		[SerializeField, ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		private Object basePack;

		[SerializeField, ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		private Object largerPack;

        private int ValueIncreasePercentage
        {
            get
            {
                // The as casts give null for any assigned object without the interface, and the
                // next calls would then throw.
                var baseModel = basePack as IIAPRewardModel;
                var largerModel = largerPack as IIAPRewardModel;

                // The default price in USD per gem of each pack.
                var largerPricePerGem = largerModel.GetDefaultPriceInUSD() / largerModel.GetGems();
                var basePricePerGem = baseModel.GetDefaultPriceInUSD() / baseModel.GetGems();

                // Example: base 4.99 USD for 100 gems is 0.0499 per gem, and larger 19.99 for 500
                // is 0.03998. The ratio is about 0.801, giving 19.88, which CeilToInt rounds up to
                // 20.
                return Mathf.CeilToInt((1f - (largerPricePerGem / basePricePerGem)) * 100f);
            }
        }

		public string GetText(int index = 0)
		{
			return ValueIncreasePercentage.ToString();
		}
	}
}
