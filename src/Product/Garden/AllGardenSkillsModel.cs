/*
 * Collects the garden skills that register themselves and answers two questions about them: which
 * skills need a given garden level, and what tier the garden has reached. The tier is read from
 * the GoopGardenModel, which is looked up on first use.
 */
using System.Collections.Generic;
using Zaltarex;
using UnityEngine;

namespace Product.Garden {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skills/All Garden Skills Model")]
	public class AllGardenSkillsModel : ScriptableObject {

		private GoopGardenModel goopGardenModel;
		private List<IGardenSkillModel> allSkills = new List<IGardenSkillModel>();

		public List<IGardenSkillModel> AllSkills {
			get { return allSkills; }
		}

		public int CurrentTier {
			get {
				if(goopGardenModel == null) {
					goopGardenModel = ServiceLocator.Get<GoopGardenModel>();
				}
				return goopGardenModel.GardenLevel;
			}
		}

		public void RegisterSkill(IGardenSkillModel skill) {
			allSkills.Add(skill);
		}

		/// <summary>
		/// Matches exactly, so a skill that requires level 2 is not returned when asked for level
		/// 3.
		/// </summary>
		public List<IGardenSkillModel> GetSkills(int gardenLevel) {
			var skillsForLevel = new List<IGardenSkillModel>();
			foreach(var skill in AllSkills) {
				if(skill.RequiredGardenLevel == gardenLevel) {
					skillsForLevel.Add(skill);
				}
			} 
			return skillsForLevel;
		}
	}
}
