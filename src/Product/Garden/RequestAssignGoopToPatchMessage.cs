/*
 * Request to put a goop into a garden patch. Both possible responses carry only the patch number,
 * so listeners learn which patch succeeded or failed.
 */
namespace Product.Garden
{
	public class RequestAssignGoopToPatchMessage : IFailableGardenPatchRequestMessage, IGoopMessage
	{
		private int patch;
		private int goop;

		public RequestAssignGoopToPatchMessage(int patch, int goop)
		{
			this.patch = patch;
			this.goop = goop;
		}

		public int PatchNumber { get { return patch; } }
		public int GoopOrder { get { return goop; } }

		public object GenerateSuccessResponseMessage()
		{
			return new AssignedGoopToPatchMessage(patch);
		}

		public object GenerateFailedResponseMessage()
		{
			return new FailedToAssignGoopToPatchMessage(patch);
		}
	}
}
