/*
 * Draws only when the offer model has more rewards than the parent list view can display.
 */
using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Comparators;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;
using Product.InAppPurchase;

namespace Product.UI
{
	[RequireComponent(typeof(IAPRewardsListView))]
	public class DrawIfMoreRewardsToShow : ShouldDrawBase
	{
		[ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		[SerializeField] private UnityEngine.Object _currentSmartOfferModel;

		protected IAPRewardsListView rewardListView;
		private IIAPRewardModel currentSmartOfferModel;
		
		protected void Awake()
		{
			rewardListView = GetComponentInParent<IAPRewardsListView>();
			currentSmartOfferModel = _currentSmartOfferModel as IIAPRewardModel;
		}

		public override bool ShouldDraw(object message = null)
		{
			var rewards = currentSmartOfferModel.GetRewards();
			// For example, 5 rewards with MaxRewardsToShow of 3 give true, and 3 rewards give
			// false.
			return rewards.Length > rewardListView.MaxRewardsToShow;
		}
	}
}
