/*
 * A garden skill whose level configs grant two bonuses, goop attack charge rate and auto-fill goop
 * charge chance. It uses the base class's generic description, one line per bonus.
 */
using System.Collections.Generic;
using Zaltarex;
using Product.Config;
using UnityEngine;
using Product.Settings;

namespace Product.Garden {

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skills/Goop Auto Attack Garden Skill Model")]
	public class GoopAutoAttackGardenSkillModel : GardenSkillModel {

		protected override GardenSkillConfigBase GetConfig(int level) {
			return GoopAutoAttackSkillConfigManager.GetConfig(level);
		}

		/// <summary>
		/// A null config, meaning no current level or past the last level, gives no bonuses.
		/// Otherwise the config must be this skill's own type.
		/// </summary>
		protected override Dictionary<string, float> GetBonusesFromConfig(GardenSkillConfigBase config) {
			Dictionary<string, float> bonuses = new Dictionary<string, float>();
			if(config == null) {
				return bonuses;
			}			
			GoopAutoAttackSkillConfig skillConfig = config as GoopAutoAttackSkillConfig;
			bonuses.Add(BonusType.GoopAttackChargeRate.ToString(), skillConfig.goopAttackChargeRate);
			bonuses.Add(BonusType.AutoFillGoopChargeChance.ToString(), skillConfig.autoFillGoopChargeChance);
			return bonuses;
		}
	}
}
