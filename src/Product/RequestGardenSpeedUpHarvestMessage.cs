/*
 * An asset-based generator and request for speeding up a patch's harvest at a given cost. Patch
 * number and cost are public fields on the asset and are copied into each new request.
 */
using UnityEngine;
using Product.Garden;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Request Garden Speed Up Harvest", fileName = "RequestGardenSpeedUpHarvest")]
	public class RequestGardenSpeedUpHarvestMessageGenerator : Zaltarex.Messages.MessageGeneratorPredicateBase<RequestGardenSpeedUpHarvestMessage>
	{
        public int patchNumber;
        public int cost;
		
		public override object New()
		{
            return new RequestGardenSpeedUpHarvestMessage(patchNumber, cost);
		}
	}

	public class RequestGardenSpeedUpHarvestMessage : IFailableGardenPatchRequestMessage
	{
        private int patchNumber;
        private int cost;

        public RequestGardenSpeedUpHarvestMessage(int patchNumber, int cost)
		{
            this.patchNumber = patchNumber;
            this.cost = cost;
		}

        public int PatchNumber { get { return patchNumber; } }
        public int Cost { get { return cost; } }

        /// <summary>
        /// A successful speed-up answers with the same claimed-reward message that a reward claim
        /// sends, and a failure answers with the failed-to-claim message.
        /// </summary>
        public object GenerateSuccessResponseMessage()
		{
            return new ClaimedPatchRewardMessage(patchNumber);
		}

		public object GenerateFailedResponseMessage()
		{
			return new FailedToClaimPatchRewardMessage(patchNumber);
		}
	}
}
