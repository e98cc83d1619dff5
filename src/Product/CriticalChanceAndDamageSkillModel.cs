/*
 * Applies two bonuses at once: a critical chance from a linear formula and a critical damage
 * multiplier from a rolling exponential formula, both evaluated at UpgradeLevel and passed to
 * BonusesSettings under separate keys. RemoveSkill removes both using the current level, so it
 * undoes ApplySkill only when the level has not changed between them. GetBonusDescription builds
 * one text line per bonus and joins them.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Parameters;
using DisplayValueType = Product.UI.DisplayValueType;
using Product.UI;
using Product.Settings;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Critical Chance And Damage Skill", fileName = "CriticalChanceAndDamageSkillModel")]
    public class CriticalChanceAndDamageSkillModel : SkillModel
    {
		[SerializeField]
		private LinearDiscreteFormula criticalChance;

		[SerializeField]
		private RollingExponentialDiscreteFormula criticalDamage;

		[SerializeField]
		private DisplayValueType criticalChanceValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject criticalChancePrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject criticalChanceSuffix;

		[SerializeField]
		private DisplayValueType criticalDamageValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject criticalDamagePrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject criticalDamageSuffix;
        public override string GetBonusDescription(int level)
        {
            string criticalHitPrefix = (criticalChancePrefix as ITextModel).GetText();
            string criticalHitSuffix = (criticalChanceSuffix as ITextModel).GetText();

            // Chance and damage each carry their own value type, prefix and suffix, so the two
            // numbers can use different display formats.
            string criticalHitBonus = FloatParameterText.GetFloatText(criticalChance.GetValue(level), criticalChanceValueType, true);
            
            string criticalHitString = string.Format("{0}{1} {2}", criticalHitPrefix, criticalHitBonus, criticalHitSuffix);

            string criticalDamagePrefixText = (criticalDamagePrefix as ITextModel).GetText();
            string criticalDamageSuffixText = (criticalDamageSuffix as ITextModel).GetText();

            string criticalDamageBonus = FloatParameterText.GetFloatText(criticalDamage.GetValue(level), criticalDamageValueType, true);
            
            string criticalDamageString = string.Format("{0}{1} {2}", criticalDamagePrefixText, criticalDamageBonus, criticalDamageSuffixText);

            // Environment.NewLine depends on the platform, "\r\n" on Windows and "\n" elsewhere,
            // so the line break differs between builds.
            return criticalHitString + System.Environment.NewLine + criticalDamageString;
        }

        public override void ApplySkill()
        {
            BonusesSettings.Instance.ApplyBonus(BonusType.CriticalChance.ToString(), criticalChance.GetValue(UpgradeLevel));
         
            BonusesSettings.Instance.ApplyBonus(BonusType.CriticalDamage.ToString(), criticalDamage.GetValue(UpgradeLevel));
        }

        public override void RemoveSkill()
        {
            BonusesSettings.Instance.RemoveBonus(BonusType.CriticalChance.ToString(), criticalChance.GetValue(UpgradeLevel));

            BonusesSettings.Instance.RemoveBonus(BonusType.CriticalDamage.ToString(), criticalDamage.GetValue(UpgradeLevel));
        }
    }
}
