/*
 * A special offer tied to reaching a stage. It stores `unlockedAtStage` and reports
 * TriggeredByStage; SpecialOfferByBossModel builds on it.
 */
namespace Product.InAppPurchase
{
    using UnityEngine;
    using Zaltarex;
    using static Zaltarex.GameState;

    [System.Serializable]
    public class SpecialOfferByStageModel : SpecialOfferModel
    {
        [Tooltip("Stage number")]
        [SerializeField]
        protected int unlockedAtStage;

        /// <summary>
        /// Sets the shared fields through the base overload first, then records the stage.
        /// </summary>
        public void Init(IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours, int unlockedAtStage)
        {
            Init(iapRewardModel, discountFactor, isKillerPack, durationInHours);

            this.unlockedAtStage = unlockedAtStage;
        }

        public override SpecialOfferType GetOfferType()
        {
            return SpecialOfferType.TriggeredByStage;
        }

        #region RemainedTimedOut processing

        public int GetUnlockedAtStage() { return unlockedAtStage; }

        #endregion
    }
}
