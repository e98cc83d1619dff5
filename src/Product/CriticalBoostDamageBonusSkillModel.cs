/*
 * Passes a critical-damage multiplier for the critical boost to BonusesSettings under the
 * CriticalBoostCriticalDamage key when applied and removes it when the skill is removed. The
 * amount comes from a rolling exponential formula evaluated at UpgradeLevel at the moment of each
 * call, so a level change must go through RemoveSkill at the old level and ApplySkill at the new
 * one to keep the total right. GetBonusDescription formats the value at any given level.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Critical Boost Damage Bonus Skill", fileName = "CriticalBoostDamageBonusSkillModel")]
    public class CriticalBoostDamageBonusSkillModel : SkillModel
    {

		[SerializeField]
		private RollingExponentialDiscreteFormula criticalBoostCriticalDamageMultiplier;

		[SerializeField]
		private DisplayValueType criticalBoostCriticalDamageMultiplierValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject criticalBoostCriticalDamageMultiplierPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject criticalBoostCriticalDamageMultiplierSuffix;

        public override string GetBonusDescription(int level)
        {
            string criticalBoostCriticalDamagePrefix = (criticalBoostCriticalDamageMultiplierPrefix as ITextModel).GetText();
            string criticalBoostCriticalDamageSuffix = (criticalBoostCriticalDamageMultiplierSuffix as ITextModel).GetText();

            string criticalBoostCriticalDamageBonus = FloatParameterText.GetFloatText(criticalBoostCriticalDamageMultiplier.GetValue(level), criticalBoostCriticalDamageMultiplierValueType, true);
            
            return string.Format("{0}{1} {2}", criticalBoostCriticalDamagePrefix, criticalBoostCriticalDamageBonus, criticalBoostCriticalDamageSuffix);
        }

        public override void ApplySkill()
        {
            // BonusType is converted to its enum member name, so the key passed to BonusesSettings
            // is the literal text CriticalBoostCriticalDamage; renaming the enum member changes
            // the key.
            BonusesSettings.Instance.ApplyBonus(BonusType.CriticalBoostCriticalDamage.ToString(), criticalBoostCriticalDamageMultiplier.GetValue(UpgradeLevel));
        }

        public override void RemoveSkill()
        {
            BonusesSettings.Instance.RemoveBonus(BonusType.CriticalBoostCriticalDamage.ToString(), criticalBoostCriticalDamageMultiplier.GetValue(UpgradeLevel));
        }
    }
}
