/*
 * Request to claim the reward of one garden patch. It answers with a claimed or a failed-to-claim
 * message that names the same patch.
 */
using Product.Garden;

namespace Product
{
	public class RequestClaimPatchRewardMessage : IFailableGardenPatchRequestMessage
	{
		private int patch;

		public RequestClaimPatchRewardMessage(int patch)
		{
			this.patch = patch;
		}

		public int PatchNumber { get { return patch; } }

		public object GenerateSuccessResponseMessage()
		{
			return new ClaimedPatchRewardMessage(patch);
		}

		public object GenerateFailedResponseMessage()
		{
            return new FailedToClaimPatchRewardMessage(patch);
        }
	}
}
