/*
 * Factory whose New method returns a message typed as object.
 */
namespace Zaltarex.Messages {
  public interface IMessageGenerator {
    object New();
  }
}
