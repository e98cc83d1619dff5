/*
 * Lists the current offer's rewards by borrowing pooled proxy objects, up to maxRewardsToShow of
 * them.
 */
using System;
using System.Linq;
using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;
using Zaltarex.Loc;
using Zaltarex.Collections;
using Zaltarex.Comparators;
using Product.InAppPurchase;

namespace Product.UI
{
	public class IAPRewardsListView : UIView
	{
		[ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		[SerializeField] private UnityEngine.Object _currentOffer;
		private IIAPRewardModel currentOffer;
		[SerializeField] private GameObjectPool rewardModelPool;
		[SerializeField] private int maxRewardsToShow;
		public int MaxRewardsToShow => maxRewardsToShow;

		protected override void Awake()
		{
			base.Awake();
			
			currentOffer = _currentOffer as IIAPRewardModel;
		}

		public override void Draw(object message)
		{
			base.Draw(message);
			
			if (rewardModelPool != null)
				rewardModelPool.ReturnAll();

			var rewards = currentOffer.GetRewards();
			// For example, 5 rewards with a maximum of 3 show the first three.
			var rewardCount = Mathf.Min(rewards.Length, maxRewardsToShow);
			for (int i = 0; i < rewardCount; i++)
			{
				var model = rewards[i];
				var rewardModelProxy = rewardModelPool.Borrow<RewardModelProxy>(model);
				
				// Moving each proxy last keeps the children in reward order.
				rewardModelProxy.transform.SetAsLastSibling();
				rewardModelProxy.gameObject.SetActive(true);
				var uiController = rewardModelProxy.GetComponent<UIController>();
				// Each proxy is refreshed so that it shows the model it was just borrowed with.
				uiController.Refresh();
			}
		}

	}
}
