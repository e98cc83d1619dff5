/*
 * Passes a gold multiplier, computed from a rolling exponential formula at the skill's current
 * level, to BonusesSettings under the AllGold key when the skill is applied, and passes the same
 * formula value to RemoveBonus when it is removed. GetBonusDescription renders the value at any
 * level as prefix, formatted value, a space and suffix.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/All Gold Bonus Skill", fileName = "AllGoldBonusSkillModel")]
    public class AllGoldBonusSkillModel : SkillModel
    {

		[SerializeField]
		private RollingExponentialDiscreteFormula allGoldMultiplier;

		[SerializeField]
		private DisplayValueType allGoldMultiplierValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject allGoldMultiplierPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject allGoldMultiplierSuffix;

        public override string GetBonusDescription(int level)
        {
            string allGoldPrefix = (allGoldMultiplierPrefix as ITextModel).GetText();
            string allGoldSuffix = (allGoldMultiplierSuffix as ITextModel).GetText();

            string allGoldBonus = FloatParameterText.GetFloatText(allGoldMultiplier.GetValue(level), allGoldMultiplierValueType, true);
            
            return string.Format("{0}{1} {2}", allGoldPrefix, allGoldBonus, allGoldSuffix);
        }

        public override void ApplySkill()
        {
            BonusesSettings.Instance.ApplyBonus(BonusType.AllGold.ToString(), allGoldMultiplier.GetValue(UpgradeLevel));
        }

        /// <summary>
        /// Recomputes the amount from the current UpgradeLevel, so it cancels ApplySkill's
        /// contribution only if the level is unchanged between the two calls.
        /// </summary>
        public override void RemoveSkill()
        {
            BonusesSettings.Instance.RemoveBonus(BonusType.AllGold.ToString(), allGoldMultiplier.GetValue(UpgradeLevel));
        }
    }
}
