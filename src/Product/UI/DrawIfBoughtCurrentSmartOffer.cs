/*
 * Lets a view draw only while a smart offer is running and its bought flag equals
 * shouldDrawIfOfferBought, so one component can show either the bought or the unbought state. The
 * model is fetched once, on first use.
 */
using Product.InAppPurchase;
using UnityEngine;
using Zaltarex;
using Zaltarex.UI;

namespace Product.UI
{
    public class DrawIfBoughtCurrentSmartOffer : ShouldDrawBase
    {
        [SerializeField]
        private bool shouldDrawIfOfferBought;

        private SmartOffersModel smartOffersModel;

        public override bool ShouldDraw(object message = null)
        {
            if (smartOffersModel == null)
            {
                smartOffersModel = ServiceLocator.Get<SmartOffersModel>();
            }


            return smartOffersModel.IsCurrentOfferSet && smartOffersModel.DidBuyCurrentOffer == shouldDrawIfOfferBought;
        }
    }
}
