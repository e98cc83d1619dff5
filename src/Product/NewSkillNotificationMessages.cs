/*
 * Declares two data-free skill tree messages, one for a tap on the locked skill tree and one for a
 * skill point earned from the tutorial, each with a shared static instance and a generator type
 * added through CreateAssetMenu.
 */
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{

    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Locked Skill Tree Tap", fileName = nameof(LockedSkillTreeTapMessage))]
    public class LockedSkillTreeTapMessageGenerator : MessageGeneratorPredicateNoParameters<LockedSkillTreeTapMessage> { }
    public class LockedSkillTreeTapMessage
    {
        public static readonly LockedSkillTreeTapMessage instance = new LockedSkillTreeTapMessage();
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Earned Skill Points From Tutorial", fileName = nameof(EarnedSkillPointsFromTutorialMessage))]
    public class EarnedSkillPointsFromTutorialMessageGenerator : MessageGeneratorPredicateNoParameters<EarnedSkillPointsFromTutorialMessage> { }
    public class EarnedSkillPointsFromTutorialMessage
    {
        /// <summary>
        /// SkillTreeController dispatches this instance right after granting the one-time tutorial
        /// skill point.
        /// </summary>
        public static readonly EarnedSkillPointsFromTutorialMessage instance = new EarnedSkillPointsFromTutorialMessage();
    }
}
