using UnityEngine;

namespace Zaltarex.Messages
{
    /// <summary>A scene component that makes T messages for a button or an animation event to dispatch.</summary>
    public abstract class MessageGeneratorComponent<T> : MonoBehaviour, IMessageGenerator
    {
        public abstract object New();
    }
}
