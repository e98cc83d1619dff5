/*
 * A garden skill whose level configs grant two bonuses, refill-mana monster chance and skip-stages
 * monster chance. It uses the base class's generic description, one line per bonus.
 */
using System.Collections.Generic;
using Zaltarex;
using Product.Config;
using Product.Settings;
using UnityEngine;
using Product.UI;

namespace Product.Garden {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skills/Increase Rare Monsters Chance Garden Skill Model")]
	public class IncreaseRareMonstersChanceGardenSkillModel : GardenSkillModel {

		protected override GardenSkillConfigBase GetConfig(int level) {
			return IncreaseRareMonstersChanceSkillConfigManager.GetConfig(level);
		}

		/// <summary>
		/// A null config gives an empty dictionary, which the base class treats as no bonus.
		/// Otherwise the cast expects this skill's own config type.
		/// </summary>
		protected override Dictionary<string, float> GetBonusesFromConfig(GardenSkillConfigBase config) {
			Dictionary<string, float> bonuses = new Dictionary<string, float>();
			if(config == null) {
				return bonuses;
			}			
			IncreaseRareMonstersChanceSkillConfig skillConfig = config as IncreaseRareMonstersChanceSkillConfig;
			bonuses.Add(BonusType.RefillManaMonsterChance.ToString(), skillConfig.refillManaMonsterChance);
			bonuses.Add(BonusType.SkipStagesMonsterChance.ToString(), skillConfig.skipStagesMonsterChance);
			return bonuses;
		}
	}
}
