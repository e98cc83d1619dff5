using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product
{
    /// <summary>
    /// Scene generator of messages about the goop it is bound to.
    /// </summary>
    public abstract class GoopMessageGeneratorComponentBase<T> : MessageGeneratorPredicateComponent<T>, IGoopMessageGenerator
    {
        [ImplementsAllInterfaces(typeof(IGoopModel))]
        [SerializeField] Object goop;

        public IGoopModel Goop
        {
            get { return goop as IGoopModel; }
        }
    }
}
