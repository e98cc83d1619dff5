/*
 * Defines a skill-tree asset that carries two linear formulas, for a chance and a percentage of
 * monster HP, each with its own display value type, prefix and suffix, yet none of its methods
 * reads them. It passes nothing to any bonus settings and has no effect when applied or removed.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.UI;
using Product.Settings;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Damage Ultimate Placeholder Skill", fileName = "DamageUltimatePlaceholderSkillModel")]
    public class DamageUltimatePlaceholderSkillModel : SkillModel
    {
		[SerializeField]
		private LinearDiscreteFormula chanceToReduceMonsterHPPercent;
		[SerializeField]
		private LinearDiscreteFormula monsterHPPercentReduced;

		[SerializeField]
		private DisplayValueType chanceToReduceMonsterHPPercentValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject chanceToReduceMonsterHPPercentPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject chanceToReduceMonsterHPPercentSuffix;

		[SerializeField]
		private DisplayValueType monsterHPPercentReducedValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject monsterHPPercentReducedPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject monsterHPPercentReducedSuffix;

        public override string GetBonusDescription(int level)
        {
            // Returns null instead of composed text, so any code showing this description receives
            // no string to display.
            return null;
        }

        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }
    }
}
