/*
 * A garden skill whose level configs grant a single bonus, the higher prestige stage, read from
 * the config's stageAfterPrestige. It uses the generic base description.
 */
using System.Collections.Generic;
using Zaltarex;
using Product.Config;
using Product.Settings;
using UnityEngine;
using Product.UI;

namespace Product.Garden {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skills/Increase Stage After Prestige Garden Skill Model")]
	public class IncreaseStageAfterPrestigeGardenSkillModel : GardenSkillModel {

		protected override GardenSkillConfigBase GetConfig(int level) {
			return IncreaseStageAfterPrestigeSkillConfigManager.GetConfig(level);
		}

		/// <summary>
		/// A null config, as at level 0 or past the last level, yields no bonus entry.
		/// </summary>
		protected override Dictionary<string, float> GetBonusesFromConfig(GardenSkillConfigBase config) {
			Dictionary<string, float> bonuses = new Dictionary<string, float>();
			if(config == null) {
				return bonuses;
			}			
			IncreaseStageAfterPrestigeSkillConfig skillConfig = config as IncreaseStageAfterPrestigeSkillConfig;
			bonuses.Add(BonusType.HigherPrestigeStage.ToString(), skillConfig.stageAfterPrestige);
			return bonuses;
		}
	}
}
