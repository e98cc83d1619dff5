/*
 * Request to select a goop for patch assignment. It has only a success response, which carries the
 * same goop.
 */
using Zaltarex.Messages;

namespace Product
{
	public class RequestSelectGoopToAssignToPatchMessage : GoopMessageBase, IRequestMessage
	{
        public RequestSelectGoopToAssignToPatchMessage(int goop) : base(goop){ }

		public object GenerateSuccessResponseMessage()
		{
			return new SelectedGoopToAssignToPatchMessage(goop);
		}
	}
}
