/*
 * Shows or hides an element by comparing a configured reward type with the prominent reward type
 * of an inspector-assigned model.
 */
using System;
using UnityEngine;
using Zaltarex.Comparators;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;
using Product.InAppPurchase;
using ServiceLocator = Zaltarex.ServiceLocator;
using static Zaltarex.GameState;

namespace Product.UI
{
	public class DrawIfIAPProminentRewardType : ShouldDrawBase
	{
		[ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		[SerializeField] private UnityEngine.Object model;
		[EnumBasedString(typeof(RewardType))]
		[SerializeField] private string prominentRewardType;
		/// <summary>
		/// -1 marks the type as not yet parsed, so the string is parsed on the first ShouldDraw and
		/// reused after that.
		/// </summary>
		private RewardType cachedProminentRewardType = (RewardType)(-1);
		
		[SerializeField] private bool showIfRewardType = true;

		public override bool ShouldDraw(object message = null)
		{
			if (cachedProminentRewardType == (RewardType)(-1))
				cachedProminentRewardType = EnumUtils.ParseEnum<RewardType>(prominentRewardType);
			
			var result = cachedProminentRewardType == (model as IIAPRewardModel).GetProminentRewardType();
			// With showIfRewardType false, the element shows only when the types differ.
			return result == showIfRewardType;
		}

	}
}
