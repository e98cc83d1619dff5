/*
 * A scriptable asset holding the three offer lists, the current special offer and its timeout.
 * Each list has a serialized default and a runtime override: getters return the override when one
 * is set, setters write only the override, and Clear drops all three so the defaults show again.
 * HasSpecialOffer needs the timeout ticking, a current offer and its IAP id defined. Boss-offer
 * spacing comes from the last boss offer stage kept in GameState.
 */
namespace Product.InAppPurchase
{
    using Zaltarex;
    using UnityEngine;
    using UnityEngine.Assertions;
    using Zaltarex.Utils;
    using Zaltarex.InAppPurchase;
    using Zaltarex.Config;
    using static Zaltarex.GameState;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Special Offers Model")]
    public class SpecialOffersModel : ZaltarexScriptableObject
    {
        [SerializeField]
        private SpecialOfferByStageModel[] stageOffers;

        [SerializeField]
        private SpecialOfferByBossModel[] bossOffers;

        [SerializeField]
        private SpecialOfferByDaysPlayedModel[] dayOffers;

        /// <summary>
        /// Private and without SerializeField, so Unity does not save these. They hold
        /// remote-config overrides only while the game runs.
        /// </summary>
        private SpecialOfferByStageModel[] _stageOffers;
        private SpecialOfferByBossModel[] _bossOffers;
        private SpecialOfferByDaysPlayedModel[] _dayOffers;

        public ConfigurableInt stagesBetweenBossOffers;
        public ConfigurableInt minStageForOffers;

        public ITimeout offerTimeout;

		[ReadOnly]
        [SerializeField]
        private SpecialOfferModel currentSpecialOffer = null;
        public SpecialOfferModel CurrentSpecialOffer
        {
            get
            {
                return currentSpecialOffer;
            }
            set
            {
                currentSpecialOffer = value;
            }
        }

        public SpecialOfferVisual Visual
        {
            get
            {
                // Comes from the special offer stored in GameState, not from
                // `currentSpecialOffer`. It is None when GameState has no offer.
                return GameState.Instance.SpecialOffer == null ? SpecialOfferVisual.None : GameState.Instance.SpecialOffer.Visual;
            }
        }

        public double OfferEndTime { get { return offerTimeout.EndTime; } }

        public SpecialOfferByStageModel[] StageOffers
        {
            get
            {
                if (_stageOffers == null)
                {
                    return stageOffers;
                }

                return _stageOffers;
            }

            set
            {
                _stageOffers = value;
            }
        }

        public SpecialOfferByBossModel[] BossOffers
        {
            get
            {
                if (_bossOffers == null)
                {
                    return bossOffers;
                }

                return _bossOffers;
            }

            set
            {
                _bossOffers = value;
            }
        }

        public SpecialOfferByDaysPlayedModel[] DayOffers
        {
            get
            {
                if (_dayOffers == null)
                {
                    return dayOffers;
                }

                return _dayOffers;
            }

            set
            {
                _dayOffers = value;
            }
        }

        public void Clear()
        {
            _stageOffers = null;
            _bossOffers = null;
            _dayOffers = null;
        }

        /// <summary>
        /// False as soon as the timeout has stopped, and also when the current offer's IAP id is
        /// not defined in IAP.
        /// </summary>
        public bool HasSpecialOffer()
        {
            if (offerTimeout.IsTicking() && currentSpecialOffer != null)
            {
                string iapId = currentSpecialOffer.GetIapId();
                return IAP.IsDefined(iapId);
            }

            return false;
        }

        #region Boss offers processing

        public int NextAllowedBossOfferStage
        {
            get
            {
                // A value of 0 or less means no boss offer has been shown yet, so 0 is returned
                // and no stage is held back. Example: last stage 12 with stagesBetweenBossOffers 5
                // gives 17.
                if (LastBossOfferStage <= 0)
                {
                    return 0;
                }

                return LastBossOfferStage + stagesBetweenBossOffers;
            }
        }

        /// <summary>
        /// GameState stores the stage as uint. The getter casts it back to int, and the setter
        /// casts the value to uint.
        /// </summary>
        public int LastBossOfferStage { get { return (int)GameState.Instance.LastBossOfferStage; } set { GameState.Instance.LastBossOfferStage = (uint)value; } }

        #endregion
    }
}
