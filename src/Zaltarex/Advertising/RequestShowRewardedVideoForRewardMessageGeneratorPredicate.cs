/*
 * Message predicate base for rewarded-video requests, with a placement set in the inspector;
 * subclasses implement New to create the object it returns.
 */
using UnityEngine;

namespace Zaltarex.Advertising
{
    public abstract class RequestShowRewardedVideoForRewardMessageGeneratorPredicate<T> : Messages.MessagePredicateBase<T>, IRequestShowRewardedVideoForRewardMessageGeneratorPredicate
        where T : RequestShowRewardedVideoForRewardMessage
    {
        [SerializeField]
        protected AdsConfig.RewardedVideoPlacement placement;

        public abstract object New();
    }
}
