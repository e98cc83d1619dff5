/*
 * Presents whichever offer SpecialOffersModel currently marks as current through the
 * IIAPRewardModel interface, and adds a countdown to the offer's end. Each getter re-reads
 * CurrentSpecialOffer on every call, so results follow offer changes without any caching here.
 * When there is no current offer, or it is flagged empty, getters return neutral values instead.
 * These are null for the id, equipment and rewards, 0 for counts and prices, false for flags, -1
 * for equipment level, multiplier and prominent type, and an empty string for text.
 */
using UnityEngine;
using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.InAppPurchase;
using Zaltarex.UI;
using Zaltarex.Utils;
using Zaltarex.Messages;
using Product.Settings;
#pragma warning disable 0618 // unable to change method names as its from an external asset


namespace Product.InAppPurchase
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Current Special Offer Model")]
    public class CurrentSpecialOfferModel : ScriptableObject, IIAPRewardModel, ITimeInSecondsModel
    {
        /// <summary>
        /// Must be assigned in the asset; every method dereferences it without a null check.
        /// </summary>
        [SerializeField]
        private SpecialOffersModel model;

        public string GetIapId()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? null : current.GetIapId();
        }

        public float GetDiscountFactor()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetDiscountFactor();
        }

        public float GetDefaultPriceInUSD()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetDefaultPriceInUSD();
        }

        public bool IsConsumable()
        {
            var current = model.CurrentSpecialOffer;
            return current != null && !current.IsEmpty && current.IsConsumable();
        }

        public bool IsOwned()
        {
            var current = model.CurrentSpecialOffer;
            return current != null && !current.IsEmpty && current.IsOwned();
        }

        public int GetPurchaseCountLimit()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetPurchaseCountLimit();
        }

        public int GetCurrentPurchaseCount()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetCurrentPurchaseCount();
        }

        public bool CanPurchase()
        {
            var current = model.CurrentSpecialOffer;
            // An absent or empty offer is never reported as purchasable.
            return current != null && !current.IsEmpty && current.CanPurchase();
        }

        public int GetGems()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetGems();
        }

        public int GetSmallChests()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetSmallChests();
        }

        public int GetMediumChests()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetMediumChests();
        }

        public int GetLargeChests()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? 0 : current.GetLargeChests();
        }

        public EquipmentSettings[] GetEquipment()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? null : current.GetEquipment();
        }

        public int GetEquipmentLevel()
        {
            var current = model.CurrentSpecialOffer;
            // -1 is the same "no level" value IAPRewardModel.GetEquipmentLevel returns when no
            // percent is configured.
            return current == null || current.IsEmpty ? -1 : current.GetEquipmentLevel();
        }

        public IRewardViewModel[] GetRewards()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? null : current.GetRewards();
        }

        public RewardType GetProminentRewardType()
        {
            var current = model.CurrentSpecialOffer;
            // (RewardType)(-1) is the unset marker IAPRewardModel also uses for its cached type;
            // it need not be a named enum member.
            return current == null || current.IsEmpty ? (RewardType)(-1) : current.GetProminentRewardType();
        }

        public int GetValueMultiplier()
        {
            var current = model.CurrentSpecialOffer;
            return current == null || current.IsEmpty ? -1 : current.GetValueMultiplier();
        }

        /// <summary>
        /// Returns the end time minus the current real UTC time, cast to int; the index is ignored.
        /// The result is not clamped, so it goes negative once the end passes, e.g. end 1000 and
        /// now 1250 give -250. It does not check whether a current offer exists.
        /// </summary>
        public int GetTimeInSeconds(int index = 0)
        {
            var time = model.OfferEndTime;
            var now = RealUtcTime.RealTime;

            return (int)(time - now);
        }

        public string GetText(int index = 0)
        {
            var current = model.CurrentSpecialOffer;
            // The index is forwarded to the current offer's own GetText.
            return current == null || current.IsEmpty ? string.Empty : current.GetText(index);
        }

        public Sprite GetSprite(int index = 0)
        {
            // Always null, so no image is supplied for the current offer whatever the index.
            return null;
        }
    }
}
