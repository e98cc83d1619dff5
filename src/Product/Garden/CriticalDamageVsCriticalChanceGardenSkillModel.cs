/*
 * A garden skill whose level configs each grant two bonuses, critical damage and critical chance,
 * keyed by bonus-type name. Its description always puts critical damage first and critical chance
 * second. The second line has no leading text of its own.
 */
using System.Collections.Generic;
using System.Text;
using Zaltarex;
using Product.Config;
using Product.Settings;
using UnityEngine;
using Product.UI;

namespace Product.Garden {

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skills/Critical Damage Vs Critical Chance Garden Skill Model")]
	public class CriticalDamageVsCriticalChanceGardenSkillModel : GardenSkillModel {
		
		protected override GardenSkillConfigBase GetConfig(int level) {
			return CriticalDamageVsCriticalChanceSkillConfigManager.GetConfig(level);
		}

		/// <summary>
		/// A null config gives an empty dictionary. This happens for level 0 as the current config,
		/// and for a maxed skill's next level.
		/// </summary>
		protected override Dictionary<string, float> GetBonusesFromConfig(GardenSkillConfigBase config) {
			Dictionary<string, float> bonuses = new Dictionary<string, float>();
			if(config == null) {
				return bonuses;
			}
			// The cast assumes the config manager hands back this skill's own config type.
			CriticalDamageVsCriticalChanceSkillConfig skillConfig = config as CriticalDamageVsCriticalChanceSkillConfig;
			bonuses.Add(BonusType.CriticalDamage.ToString(), skillConfig.criticalDamage);
			bonuses.Add(BonusType.CriticalChance.ToString(), skillConfig.criticalChance);
			return bonuses;
		}

		/// <summary>
		/// Any non-empty dictionary must hold both keys, or the indexers below throw.
		/// GetBonusesFromConfig always adds both keys or neither.
		/// </summary>
		protected override string GetBonusesDescription(Dictionary<string, float> bonuses) {
			if(bonuses.Count == 0) {
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();

			string bonusCriticalDamage = BonusType.CriticalDamage.ToString();
			BonusConfig criticalDamageConfig = BonusesSettings.Instance.GetBonusConfig(bonusCriticalDamage);
			string textCriticalDamageStart = criticalDamageConfig.GetText(0);
			string textCriticalDamageEnd = criticalDamageConfig.GetText(1);
			string criticalDamageString = FloatParameterText.GetFloatText(bonuses[bonusCriticalDamage], BonusesSettings.Instance.GetBonusValueType(bonusCriticalDamage), true);
			string criticalDamageDescription = string.Format("{0}{1} {2}", textCriticalDamageStart, criticalDamageString, textCriticalDamageEnd);
			sb.AppendLine(criticalDamageDescription);

			string bonusCriticalChance = BonusType.CriticalChance.ToString();
			BonusConfig criticalChanceConfig = BonusesSettings.Instance.GetBonusConfig(bonusCriticalChance);
			string textCriticalChanceEnd = criticalChanceConfig.GetText(1);
			string criticalChanceString = FloatParameterText.GetFloatText(bonuses[bonusCriticalChance], BonusesSettings.Instance.GetBonusValueType(bonusCriticalChance), true);
			// This format drops the start text and gives only the value, a space and the end text.
			string criticalChanceDescription = string.Format("{0} {1}", criticalChanceString, textCriticalChanceEnd);
			sb.AppendLine(criticalChanceDescription);

			return sb.ToString();
		}
	}
}
