using Zaltarex.Messages;

namespace Product
{
    /// <summary>
    /// A request about one garden patch that answers with a success or a failure message.
    /// </summary>
    public interface IFailableGardenPatchRequestMessage : IFailableRequestMessage, IGardenPatchMessage
    {
    }
}
