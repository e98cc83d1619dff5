/*
 * Wraps an IIAPRewardModel with offer-specific values: a discount factor, a killer-pack flag and a
 * duration. Every reward and purchase query goes on to the wrapped model. That model comes either
 * from a serialized Unity object, cast on first RewardModel access, or directly from one of the
 * Init overloads. The only text it changes is the discount: index 10 yields the discount as a
 * rounded percent, and other indexes go to the wrapped model. Subclasses add a trigger condition
 * and override GetOfferType.
 */
namespace Product.InAppPurchase
{
    using System;
    using UnityEngine;
    using UnityEngine.Assertions;
    using Zaltarex;
    using Zaltarex.Utils;
    using static Zaltarex.GameState;
    using Zaltarex.InAppPurchase;
    using Zaltarex.UI;
    using Settings;

    [Serializable]
    public class SpecialOfferModel : IIAPRewardModel
    {
        /// <summary>
        /// Reserved text slot. GetText answers it with the discount percent and never asks the
        /// wrapped model for it.
        /// </summary>
        public const int DISCOUNT_FACTOR_TEXT_INDEX = 10;

        [ImplementsAllInterfaces(typeof(IIAPRewardModel))]
        [SerializeField]
        private UnityEngine.Object iapRewardModel;

        [ReadOnly]
        [SerializeField]
        protected string productId;

        [SerializeField]
        protected float discountFactor;

        [SerializeField]
        protected bool isKillerPack;

        [SerializeField]
        protected float durationInHours;

        public IIAPRewardModel RewardModel
        {
            get
            {
                // Only a non-null cast result is kept. If the object is missing or does not
                // implement the interface, the check runs again on the next access.
                if (_iapRewardModel == null)
                {
                    _iapRewardModel = iapRewardModel as IIAPRewardModel;
                }

                return _iapRewardModel;
            }
        }

        /// <summary>
        /// An offer counts as empty only when it has neither a serialized object nor a model given
        /// through Init.
        /// </summary>
        public bool IsEmpty { get { return iapRewardModel == null && _iapRewardModel == null; } }

        protected IIAPRewardModel _iapRewardModel;

        /// <summary>
        /// Restores discount and visual from saved offer state. `durationInHours` keeps its current
        /// value.
        /// </summary>
        public void Init(IIAPRewardModel iapRewardModel, SpecialOfferData stateOffer)
        {
            _iapRewardModel = iapRewardModel;
            discountFactor = stateOffer.DiscountFactor;
            isKillerPack = stateOffer.Visual == SpecialOfferVisual.KillerPack;
        }

        public void Init(IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours)
        {
            _iapRewardModel = iapRewardModel;
            this.discountFactor = discountFactor;
            this.isKillerPack = isKillerPack;
            this.durationInHours = durationInHours;
        }

        public virtual SpecialOfferType GetOfferType() { return SpecialOfferType.TriggeredByStage; }

        /// <summary>
        /// These forwarders need RewardModel to resolve to a model.
        /// </summary>
        public int GetGems() { return RewardModel.GetGems(); }
        public int GetSmallChests() { return RewardModel.GetSmallChests(); }
        public int GetMediumChests() { return RewardModel.GetMediumChests(); }
        public int GetLargeChests() { return RewardModel.GetLargeChests(); }
        public EquipmentSettings[] GetEquipment() { return RewardModel.GetEquipment(); }
        public int GetEquipmentLevel() { return RewardModel.GetEquipmentLevel(); }

        public IRewardViewModel[] GetRewards() { return RewardModel.GetRewards(); }

        public RewardType GetProminentRewardType() { return RewardModel.GetProminentRewardType(); }

        public int GetValueMultiplier() { return RewardModel.GetValueMultiplier(); }

        public string GetIapId () { return RewardModel.GetIapId(); }

        /// <summary>
        /// Discount, duration and the killer-pack flag belong to the offer itself and are not
        /// forwarded.
        /// </summary>
        public float GetDiscountFactor() { return discountFactor; }
        public float GetDurationInHours() { return durationInHours; }
        public bool IsKillerPack() { return isKillerPack; }

        public float GetDefaultPriceInUSD() { return RewardModel.GetDefaultPriceInUSD(); }

        public bool IsConsumable() { return RewardModel.IsConsumable(); }

        #region IAPModel

        public bool IsOwned()
        {
            return RewardModel.IsOwned();
        }

        public int GetPurchaseCountLimit()
        {
            return RewardModel.GetPurchaseCountLimit();
        }

        public int GetCurrentPurchaseCount()
        {
            return RewardModel.GetCurrentPurchaseCount();
        }

        public bool CanPurchase()
        {
            return RewardModel.CanPurchase();
        }
        #endregion

        #region ITextModel

		public string GetText(int index = 0)
		{
			if (index == DISCOUNT_FACTOR_TEXT_INDEX)
			{
				// Example: discountFactor 0.35 gives "35", and 0.333 rounds to "33".
				return Mathf.RoundToInt(discountFactor * 100f).ToString();
			}

			return RewardModel.GetText(index);
		}

        #endregion

        #region ISpriteModel

        public Sprite GetSprite(int index = 0)
        {
            return null;
        }

        #endregion

    }
}
