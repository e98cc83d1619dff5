/*
 * Applies an auto-tapper damage multiplier through the shared BonusesSettings under the
 * AutoTapperEffect key while the skill is active. The multiplier comes from a rolling exponential
 * formula evaluated at UpgradeLevel; ApplySkill applies it and RemoveSkill removes it, so the two
 * must be paired at the same level. GetBonusDescription formats the value for any level, so a
 * level not yet reached can be shown.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Auto Tapper Damage Bonus Skill", fileName = "AutoTapperDamageBonusSkillModel")]
    public class AutoTapperDamageBonusSkillModel : SkillModel
    {
		[SerializeField]
		private RollingExponentialDiscreteFormula autoTapperDamageMultiplier;

		[SerializeField]
		private DisplayValueType autoTapperDamageMultiplierValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject autoTapperDamageMultiplierPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject autoTapperDamageMultiplierSuffix;

        public override string GetBonusDescription(int level)
        {
            string autoTapperDamagePrefix = (autoTapperDamageMultiplierPrefix as ITextModel).GetText();
            string autoTapperDamageSuffix = (autoTapperDamageMultiplierSuffix as ITextModel).GetText();

            string autoTapperDamageBonus = FloatParameterText.GetFloatText(autoTapperDamageMultiplier.GetValue(level), autoTapperDamageMultiplierValueType, true);
            
            // With prefix "x", formatted value "2" and suffix "damage", this yields "x2 damage":
            // no space after the prefix, one before the suffix.
            return string.Format("{0}{1} {2}", autoTapperDamagePrefix, autoTapperDamageBonus, autoTapperDamageSuffix);
        }

        public override void ApplySkill()
        {
            BonusesSettings.Instance.ApplyBonus(BonusType.AutoTapperEffect.ToString(), autoTapperDamageMultiplier.GetValue(UpgradeLevel));
        }

        public override void RemoveSkill()
        {
            BonusesSettings.Instance.RemoveBonus(BonusType.AutoTapperEffect.ToString(), autoTapperDamageMultiplier.GetValue(UpgradeLevel));
        }
    }
}
