/*
 * Declares a predicate asset, creatable from the asset menu, typed to RootUIHiddenMessage, adding
 * nothing to its base class.
 */
namespace Zaltarex.UI.Messages
{
    using Zaltarex.Messages;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Messages/Root UI Hidden Predicate", fileName = "RootUIHiddenMessagePredicate")]
    public class RootUIHiddenMessagePredicate : MessagePredicateBase<RootUIHiddenMessage>
    {
        public RootUIHiddenMessagePredicate() : base() { }
    }
}
