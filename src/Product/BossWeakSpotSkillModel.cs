/*
 * Configures a boss weak spot: a linear formula gives a percentage of boss HP at the current
 * level, and a time range plus a duration are exposed read-only exactly as set in the asset.
 * Nothing is passed to any bonus settings; ApplySkill and RemoveSkill are empty, so any effect
 * depends on callers reading these values.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.UI;
using Product.Settings.Boss;

using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Boss Weak Spot Skill", fileName = "BossWeakSpotSkillModel")]
    public class BossWeakSpotSkillModel : SkillModel
    {
		[SerializeField]
		private LinearDiscreteFormula percentOfBossHP;

		[SerializeField]
		private DisplayValueType precentOfBossHpValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject precentOfBossHpPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject precentOfBossHpSuffix;

        [SerializeField]
        private MathsUtils.FloatRange showTimeInterval;
        public MathsUtils.FloatRange ShowTimeInterval => showTimeInterval;

        [SerializeField]
        private float showDuration;
        public float ShowDuration => showDuration;

        public override string GetBonusDescription(int level)
        {
            string percentOfBossHPPrefix = (precentOfBossHpPrefix as ITextModel).GetText();
            string percentOfBossHPSuffix = (precentOfBossHpSuffix as ITextModel).GetText();

            string percentOfBossHPBonus = FloatParameterText.GetFloatText(percentOfBossHP.GetValue(level), precentOfBossHpValueType, true);
            
            return string.Format("{0}{1} {2}", percentOfBossHPPrefix, percentOfBossHPBonus, percentOfBossHPSuffix);
        }

        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }

        /// <summary>
        /// Evaluated at the current UpgradeLevel on each call, so a later upgrade is reflected
        /// without re-applying the skill.
        /// </summary>
        public float GetPercentOfBossHP()
        {
            return percentOfBossHP.GetValue(UpgradeLevel);
        }
    }
}
