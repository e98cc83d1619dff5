/*
 * Spreads one equipment bonus across five equipment-slot keys in BonusesSettings: cape, helmet,
 * slash, weapon and aura. A rolling exponential formula gives the value at UpgradeLevel, and
 * ApplySkill applies that same value under each key while RemoveSkill removes it from each.
 * GetBonusDescription shows the single value once, since every slot receives the same amount.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Equipment Bonus Skill", fileName = "EquipmentBonusSkillModel")]
    public class EquipmentBonusSkillModel : SkillModel
    {
		[SerializeField]
		private RollingExponentialDiscreteFormula equipmentBonus;

		[SerializeField]
		private DisplayValueType equipmentBonusValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject equipmentBonusPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject equipmentBonusSuffix;

        public override string GetBonusDescription(int level)
        {
            string prefix = (equipmentBonusPrefix as ITextModel).GetText();
            string suffix = (equipmentBonusSuffix as ITextModel).GetText();

            string bonus = FloatParameterText.GetFloatText(equipmentBonus.GetValue(level), equipmentBonusValueType, true);
            
            return string.Format("{0}{1} {2}", prefix, bonus, suffix);
        }

        public override void ApplySkill()
        {
            // The formula is evaluated separately for each key but at the same level, so all five
            // get an identical amount; for example, a value of 0.1 applies 0.1 under each slot
            // key.
            BonusesSettings.Instance.ApplyBonus(BonusType.EquipmentBonusCape.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.ApplyBonus(BonusType.EquipmentBonusHelmet.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.ApplyBonus(BonusType.EquipmentBonusSlash.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.ApplyBonus(BonusType.EquipmentBonusWeapon.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.ApplyBonus(BonusType.EquipmentBonusAura.ToString(), equipmentBonus.GetValue(UpgradeLevel));
        }

        public override void RemoveSkill()
        {
            // Lists the same five keys as ApplySkill; a key applied there but not removed here
            // would keep its bonus, and UpgradeLevel must be the same as when the skill was
            // applied.
            BonusesSettings.Instance.RemoveBonus(BonusType.EquipmentBonusCape.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.RemoveBonus(BonusType.EquipmentBonusHelmet.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.RemoveBonus(BonusType.EquipmentBonusSlash.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.RemoveBonus(BonusType.EquipmentBonusWeapon.ToString(), equipmentBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.RemoveBonus(BonusType.EquipmentBonusAura.ToString(), equipmentBonus.GetValue(UpgradeLevel));
        }
    }
}
