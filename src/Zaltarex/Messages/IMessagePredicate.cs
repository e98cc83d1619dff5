/*
 * Reports the message Type an implementer applies to, through GetMessageType.
 */
using System;

namespace Zaltarex.Messages {
  public interface IMessagePredicate {
    Type GetMessageType();
  }
}
