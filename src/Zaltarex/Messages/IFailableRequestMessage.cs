/*
 * Request message that builds a failure response as well as a success response.
 */
namespace Zaltarex.Messages {
  public interface IFailableRequestMessage : IRequestMessage {
    object GenerateFailedResponseMessage();
  }
}
