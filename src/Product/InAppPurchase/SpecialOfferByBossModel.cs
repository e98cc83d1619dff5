/*
 * A stage offer that repeats every `stagesInterval` stages from `unlockedAtStage` on, and reports
 * itself as triggered by a failed boss.
 */
namespace Product.InAppPurchase
{
    using UnityEngine;
    using static Zaltarex.GameState;

    [System.Serializable]
    public class SpecialOfferByBossModel : SpecialOfferByStageModel
    {
        [SerializeField]
        private int stagesInterval;

        public void Init(IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours, int unlockedAtStage, int stagesInterval)
        {
            Init(iapRewardModel, discountFactor, isKillerPack, durationInHours, unlockedAtStage);

            this.stagesInterval = stagesInterval;
        }

        public override SpecialOfferType GetOfferType()
        {
            return SpecialOfferType.TriggeredByFailedBoss;
        }

        #region RemainedTimedOut processing

        /// <summary>
        /// True for any stage at or past `unlockedAtStage`, whatever the interval.
        /// </summary>
        public bool IsRelevantToStage(int stage)
        {
            int relativeStage = stage - unlockedAtStage;
            return relativeStage >= 0;
        }

        /// <summary>
        /// Example: with unlockedAtStage 10 and interval 5, stage 20 gives relative 10 and 10 % 5
        /// == 0, so true. Stage 22 is false, and stage 8 is negative, so false.
        /// </summary>
        public bool IsUnlockedAtStage(int stage)
        {
            int relativeStage = stage - unlockedAtStage;
            return (relativeStage >= 0) && ((relativeStage % stagesInterval) == 0);
        }
        #endregion

    }
}
