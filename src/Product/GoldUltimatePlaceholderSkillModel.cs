/*
 * Holds editor-set data for a skill about a chance to reduce monster HP by a percent: two linear
 * formulas, each with its own display type and prefix and suffix texts. None of the methods read
 * these fields. GetBonusDescription returns null for every level, and ApplySkill and RemoveSkill
 * change nothing.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Gold Ultimate Placeholder Skill",
        fileName = "GoldUltimatePlaceholderSkillModel")]
    public class GoldUltimatePlaceholderSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Set in the editor alongside monsterHPPercentReduced. Neither formula is read by the
        /// methods of this class.
        /// </summary>
        [SerializeField]
        private LinearDiscreteFormula chanceToReduceMonsterHPPercent;
        [SerializeField]
        private LinearDiscreteFormula monsterHPPercentReduced;
        [SerializeField]
        private DisplayValueType chanceToReduceMonsterHPPercentValueType;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject chanceToReduceMonsterHPPercentPrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject chanceToReduceMonsterHPPercentSuffix;

        [SerializeField]
        private DisplayValueType monsterHPPercentReducedValueType;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject monsterHPPercentReducedPrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject monsterHPPercentReducedSuffix;
        #endregion Editor

        /// <summary>
        /// Returns null for any level, so a caller that formats or measures the description must
        /// handle a null value.
        /// </summary>
        public override string GetBonusDescription(int level)
        {
            return null;
        }

        /// <summary>
        /// Applying and removing have no effect, so toggling this skill leaves BonusesSettings
        /// unchanged.
        /// </summary>
        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }
    }
}
