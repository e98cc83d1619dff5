/*
 * Presents a fixed, inspector-assigned event offer as an IIAPRewardModel whose countdown follows a
 * scheduled special event. Every reward, price and purchase query is forwarded unchanged to that
 * offer through EventSmartOffer. GetTimeInSeconds measures against the event's end time rather
 * than anything stored on the offer itself.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Utils;
using Product.Settings;
using Zaltarex.UI;
using static Zaltarex.GameState;
using Product.Events;

namespace Product.InAppPurchase
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Event Smart Offer Model")]
	public class EventSmartOfferModel : ZaltarexScriptableObject, IIAPRewardModel, ITimeInSecondsModel
	{
		[SerializeField]
		private ScheduledSpecialEventModel scheduledSpecialEventModel;

		/// <summary>
		/// Stored as a plain Unity object and cast afresh on every read through EventSmartOffer.
		/// </summary>
		[SerializeField]
		[ImplementsAllInterfaces(typeof(IIAPRewardModel))]
		private UnityEngine.Object eventOfferModel;

		public IIAPRewardModel EventSmartOffer
		{
			get
			{
				// The as cast gives null when nothing is assigned or the asset does not implement
				// IIAPRewardModel, leaving the forwarders below with no offer to call.
				return eventOfferModel as IIAPRewardModel;
			}
		}

		/// <summary>
		/// Like each forwarder here, this adds no logic of its own; gems, chests, prices and
		/// purchase limits all come straight from the assigned offer.
		/// </summary>
		public int GetGems()
		{
			return EventSmartOffer.GetGems();
		}

		public int GetSmallChests()
		{
			return EventSmartOffer.GetSmallChests();
		}

		public int GetMediumChests()
		{
			return EventSmartOffer.GetMediumChests();
		}

		public int GetLargeChests()
		{
			return EventSmartOffer.GetLargeChests();
		}

		public EquipmentSettings[] GetEquipment()
		{
			return EventSmartOffer.GetEquipment();
		}

		public int GetEquipmentLevel()
		{
			return EventSmartOffer.GetEquipmentLevel();
		}

		public IRewardViewModel[] GetRewards()
		{
			return EventSmartOffer.GetRewards();
		}

		public RewardType GetProminentRewardType()
		{
			return EventSmartOffer.GetProminentRewardType();
		}

		public int GetValueMultiplier()
		{
			return EventSmartOffer.GetValueMultiplier();
		}

		public Sprite GetSprite(int index = 0)
		{
			return EventSmartOffer.GetSprite(index);
		}

		public string GetText(int index = 0)
		{
			return EventSmartOffer.GetText(index);
		}

		public string GetIapId()
		{
			return EventSmartOffer.GetIapId();
		}

		public float GetDiscountFactor()
		{
			return EventSmartOffer.GetDiscountFactor();
		}

		public float GetDefaultPriceInUSD()
		{
			return EventSmartOffer.GetDefaultPriceInUSD();
		}

		public bool IsConsumable()
		{
			return EventSmartOffer.IsConsumable();
		}

		public bool IsOwned()
		{
			return EventSmartOffer.IsOwned();
		}

		public int GetPurchaseCountLimit()
		{
			return EventSmartOffer.GetPurchaseCountLimit();
		}

		public int GetCurrentPurchaseCount()
		{
			return EventSmartOffer.GetCurrentPurchaseCount();
		}

		public bool CanPurchase()
		{
			return EventSmartOffer.CanPurchase();
		}

		/// <summary>
		/// EndTime is an int and RealTime a double, so the subtraction runs in double and is then
		/// truncated: end 5000 and now 4999.6 give 0.4, returned as 0. An end already passed gives
		/// a negative count.
		/// </summary>
		public int GetTimeInSeconds(int index = 0)
		{
			int endTime = scheduledSpecialEventModel.EndTime;
			double currentTime = Zaltarex.Utils.RealUtcTime.RealTime;

			return (int) (endTime - currentTime);
		}
	}
}
