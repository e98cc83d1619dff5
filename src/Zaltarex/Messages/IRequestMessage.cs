/*
 * Request message that builds its success response and returns it as object.
 */
namespace Zaltarex.Messages {
  public interface IRequestMessage {
    object GenerateSuccessResponseMessage();
  }
}
