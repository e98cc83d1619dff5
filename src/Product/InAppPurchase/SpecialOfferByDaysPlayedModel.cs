/*
 * A special offer triggered by days played. It stores the day the offer appears and reports
 * TriggeredByDaysPlaying.
 */
namespace Product.InAppPurchase
{
    using UnityEngine;
    using Zaltarex;
    using static Zaltarex.GameState;

    [System.Serializable]
    public class SpecialOfferByDaysPlayedModel : SpecialOfferModel
    {
        [Tooltip("Day number")]
        [SerializeField]
        protected int offerAtDay;

        /// <summary>
        /// Sets the shared offer fields through the base Init first, then the day number, which the
        /// controller has already checked is positive.
        /// </summary>
        public void Init(IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours, int offerAtDay)
        {
            Init(iapRewardModel, discountFactor, isKillerPack, durationInHours);

            this.offerAtDay = offerAtDay;
        }

        public override SpecialOfferType GetOfferType()
        {
            return SpecialOfferType.TriggeredByDaysPlaying;
        }

        #region RemainedTimedOut processing

        public int GetDayOffered() { return offerAtDay; }

        #endregion
    }
}
