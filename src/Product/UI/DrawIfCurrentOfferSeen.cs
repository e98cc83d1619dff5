/*
 * Decides whether to draw by whether the current smart offer has been seen. An offer counts as
 * seen when GameState's stored LastSeenOfferTimeout equals the offer's end time, and
 * drawIfOfferSeen picks which state shows the element.
 */
using UnityEngine;
using System;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Comparators;
using Zaltarex.Collections;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;
using Product.InAppPurchase;

namespace Product.UI
{
	public class DrawIfCurrentOfferSeen : ShouldDrawBase
	{
		[SerializeField] private bool drawIfOfferSeen;
		
		private SmartOffersModel smartOffersModel;

		public override bool ShouldDraw(object message = null)
		{
			if (smartOffersModel == null)
				smartOffersModel = ServiceLocator.Get<SmartOffersModel>();

			var isOfferSeen = object.Equals(GameState.Instance.LastSeenOfferTimeout, smartOffersModel.OfferEndTime);
			if (message == null)
				return isOfferSeen == drawIfOfferSeen;
			
			var type = message.GetType();
			// A newly set offer counts as unseen whatever is stored, so the saved timeout is
			// ignored here.
			if (type == typeof(SmartOfferSetMessage))
				return !drawIfOfferSeen; // When un-seen offer, hide it
			
			if (type == typeof(RootUIHiddenMessage))
			{
				var msg = message as RootUIHiddenMessage;
				if (msg.UIName == Menu.ShopTab.ToString())
				{
					if (!smartOffersModel.DidBuyCurrentOffer)
					{
						if (!isOfferSeen)
						{
							// Closing the shop tab while the offer is unbought marks it seen by
							// storing its end time, so later checks match.
							GameState.Instance.LastSeenOfferTimeout = smartOffersModel.OfferEndTime;
							isOfferSeen = true;
						}
						return isOfferSeen == drawIfOfferSeen;
					}
					return isOfferSeen == drawIfOfferSeen;
				}
			}
			
			return isOfferSeen == drawIfOfferSeen;
		}

	}
}
