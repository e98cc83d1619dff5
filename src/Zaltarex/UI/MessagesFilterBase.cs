/*
 * Abstract MonoBehaviour base so that IMessagesFilter implementations can be attached as
 * components.
 */
namespace Zaltarex.UI
{
    using UnityEngine;

    public abstract class MessagesFilterBase : MonoBehaviour, IMessagesFilter
    {
        public abstract bool ShouldHandleMessage(object message = null);
    }
}
