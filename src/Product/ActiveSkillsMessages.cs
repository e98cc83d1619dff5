/*
 * Declares the messages ActiveSkillsController dispatches when a timed skill fires: each is a
 * data-free class with a single shared static instance, paired with a generator type that
 * CreateAssetMenu adds to the create menu.
 */
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Boss Weak Spot Skill Activated", fileName = nameof(BossWeakSpotSkillActivatedMessage))]
    public class BossWeakSpotSkillActivatedMessageGenerator : MessageGeneratorPredicateNoParameters<BossWeakSpotSkillActivatedMessage> { }
    public class BossWeakSpotSkillActivatedMessage
    {
        /// <summary>
        /// Dispatch sites pass this one instance; since it holds no data, handlers tell it apart by
        /// type alone.
        /// </summary>
        public static readonly BossWeakSpotSkillActivatedMessage instance = new BossWeakSpotSkillActivatedMessage();       
    }
    
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Goop Mega Hit Skill Activated", fileName = nameof(GoopMegaHitSkillActivatedMessage))]
    public class GoopMegaHitSkillActivatedMessageGenerator : MessageGeneratorPredicateNoParameters<GoopMegaHitSkillActivatedMessage> { }
    public class GoopMegaHitSkillActivatedMessage
    {
        public static readonly GoopMegaHitSkillActivatedMessage instance = new GoopMegaHitSkillActivatedMessage();
    }
    
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Goop Tap For Gold Skill Activated", fileName = nameof(GoopTapForGoldSkillActivatedMessage))]
    public class GoopTapForGoldSkillActivatedMessageGenerator : MessageGeneratorPredicateNoParameters<GoopTapForGoldSkillActivatedMessage> { }
    public class GoopTapForGoldSkillActivatedMessage
    {
        public static readonly GoopTapForGoldSkillActivatedMessage instance = new GoopTapForGoldSkillActivatedMessage();
    }
}
