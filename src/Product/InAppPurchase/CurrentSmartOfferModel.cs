/*
 * Presents whichever offer the shared SmartOffersModel currently selects as one IIAPRewardModel,
 * so a single asset can stand for a changing offer. OnGameLateAwake fetches SmartOffersModel from
 * the ServiceLocator, and every other member reads through it, so that call must come first. Each
 * reward, price and purchase query resolves CurrentSmartOffer afresh and forwards unchanged, while
 * the countdown comes from the model's offer end time.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Utils;
using Product.Settings;
using static Zaltarex.GameState;
using Zaltarex.UI;

namespace Product.InAppPurchase
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Current Smart Offer Model")]
	public class CurrentSmartOfferModel : ZaltarexScriptableObject, IIAPRewardModel, ITimeInSecondsModel
	{
		/// <summary>
		/// Set only in OnGameLateAwake and null until then.
		/// </summary>
		private SmartOffersModel smartOffersModel;

		[SerializeField]
		[ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		private UnityEngine.Object demoOfferModel;

		public override void OnGameLateAwake()
		{
			base.OnGameLateAwake();

			smartOffersModel = ServiceLocator.Get<SmartOffersModel>();
		}

		public IIAPRewardModel CurrentSmartOffer
		{
			get
			{
				// A tier of zero or below means no active offer, so null is returned; the
				// forwarding methods call straight into the result and therefore need a positive
				// tier.
				if (smartOffersModel.CurrentOfferTier <= 0)
				{
					return null;
				}

				SmartOffersModel.OfferTier tier = smartOffersModel.CurrentTier;
				// CurrentOfferIndex must lie inside the tier's offers array, and the as cast
				// yields null if the entry does not implement IIAPRewardModel.
				UnityEngine.Object offerObject = tier.offers[smartOffersModel.CurrentOfferIndex];

				return offerObject as IIAPRewardModel;
			}
		}

		public int GetGems()
		{
			return CurrentSmartOffer.GetGems();
		}

		public int GetSmallChests()
		{
			return CurrentSmartOffer.GetSmallChests();
		}

		public int GetMediumChests()
		{
			return CurrentSmartOffer.GetMediumChests();
		}

		public int GetLargeChests()
		{
			return CurrentSmartOffer.GetLargeChests();
		}

		public EquipmentSettings[] GetEquipment()
		{
			return CurrentSmartOffer.GetEquipment();
		}

		public int GetEquipmentLevel()
		{
			return CurrentSmartOffer.GetEquipmentLevel();
		}

		public IRewardViewModel[] GetRewards()
		{
			return CurrentSmartOffer.GetRewards();
		}

		public RewardType GetProminentRewardType()
		{
			return CurrentSmartOffer.GetProminentRewardType();
		}

		public int GetValueMultiplier()
		{
			return CurrentSmartOffer.GetValueMultiplier();
		}

		public Sprite GetSprite(int index = 0)
		{
			return CurrentSmartOffer.GetSprite(index);
		}

		public string GetText(int index = 0)
		{
			return CurrentSmartOffer.GetText(index);
		}

		public string GetIapId()
		{
			return CurrentSmartOffer.GetIapId();
		}

		public float GetDiscountFactor()
		{
			return CurrentSmartOffer.GetDiscountFactor();
		}

		public float GetDefaultPriceInUSD()
		{
			return CurrentSmartOffer.GetDefaultPriceInUSD();
		}

		public bool IsConsumable()
		{
			return CurrentSmartOffer.IsConsumable();
		}

		public bool IsOwned()
		{
			return CurrentSmartOffer.IsOwned();
		}

		public int GetPurchaseCountLimit()
		{
			return CurrentSmartOffer.GetPurchaseCountLimit();
		}

		public int GetCurrentPurchaseCount()
		{
			return CurrentSmartOffer.GetCurrentPurchaseCount();
		}

		public bool CanPurchase()
		{
			return CurrentSmartOffer.CanPurchase();
		}

		/// <summary>
		/// Seconds left until the offer ends, truncated toward zero: end 1000.0 and now 940.7 give
		/// 59.3, returned as 59. Once the end has passed, the result is negative.
		/// </summary>
		public int GetTimeInSeconds(int index = 0)
		{
			double endTime = smartOffersModel.OfferEndTime;
			double currentTime = Zaltarex.Utils.RealUtcTime.RealTime;

			return (int) (endTime - currentTime);
		}
	}
}
