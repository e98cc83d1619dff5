/*
 * A Unity asset, created from the editor's asset menu, that produces failed-daily-gift error
 * messages carrying text set in the Inspector.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Failed To Claim Daily Gift", fileName = "FailedToClaimDailyGiftMessage")]
    public class FailedToClaimDailyGiftMessageGenerator : MessageGeneratorPredicateBase<FailedToClaimDailyGiftMessage> {
        [SerializeField] private string errorMessage;

        /// <summary>
        /// Each call builds a fresh message from the current serialized text.
        /// </summary>
        public override object New() => new FailedToClaimDailyGiftMessage(errorMessage);
    }

    public class FailedToClaimDailyGiftMessage : ErrorMessage {
        public FailedToClaimDailyGiftMessage(string errorMessage) : base(errorMessage) { }
    }
}
