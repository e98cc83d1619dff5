/*
 * Holds an asset that emits a show-collection message for a fixed garden level, and the model that
 * works out the garden level from player progress. GoopGardenModel lazily reads the "levels"
 * object from GameState's garden config JSON. In that object, each key is a level number and each
 * entry's maxStage is that level's unlock stage. A missing config or level reports an unlock stage
 * of int.MaxValue.
 */
using System.Collections.Generic;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Messages;
using UnityEngine;
using UnityEngine.Events;
using Zaltarex.UI;
using Zaltarex.UI.Widgets;

namespace Product.Garden {

	[CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Show Garden Collection", fileName = "ShowGardenCollectionMessage")]
	public class ShowGardenCollectionMessageGenerator : MessageGeneratorPredicateBase<ShowGardenCollectionMessage> {

		public int gardenLevel;

		public override object New() {
			return new ShowGardenCollectionMessage(gardenLevel);
		}
	}
	
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Goop Garden Model")]
	public class GoopGardenModel : ScriptableObject, IGardenLevelModel, ITextModel {

		private int gardenLevel;
		private Dictionary<string, object> gardenLevelsConfig;

		/// <summary>
		/// Returns 0 while there is no config.
		/// </summary>
		public int GardenLevel {
			get {
				if(GardenLevelsConfig == null) {
					return 0;
				}

				// Keys are walked in dictionary order and the loop stops at the first locked
				// level, so the keys must run in ascending order. For example, unlock stages 10,
				// 25 and 50 with an effective max stage of 30 (stage 31) give level 2.
				int currentStageIndex = GameState.EffectiveMaxStage + 1;
				gardenLevel = 0;
				foreach(string gardenLevelString in GardenLevelsConfig.Keys) {
					int level = int.Parse(gardenLevelString);
					int unlockStage = GetUnlockStage(level);
					if(unlockStage > currentStageIndex) {
						break;
					}
					else {
						gardenLevel = level;
					}
				}
				return gardenLevel;
			}
		}

		public Dictionary<string, object> GardenLevelsConfig {
			get {
				// The levels are cached only once they are found; a null JSON is read again on the
				// next access.
				if(gardenLevelsConfig == null) {
					Dictionary<string, object> json = GameState.Instance.GardenConfigData.DictionaryFromJson();
					if(json == null) {
						return null;
					}
					gardenLevelsConfig = json.GetDictionary("levels");
				}
				return gardenLevelsConfig;
			}
			set {
				gardenLevelsConfig = value;
			}
		}

		public string GetText(int index = 0) {
			switch(index) {
				case 0:
					return GardenLevel.ToString();
				case 1:
					return (GardenLevel + 1).ToString();
				case 2:
					// One below the next level's unlock stage. When there is no next level, this
					// is int.MaxValue - 1.
					return (GetUnlockStage(GardenLevel + 1) - 1).ToString();
				case 3:
					return GetUnlockStage(1).ToString();
			}
			return string.Empty;
		}

		public int GetUnlockStage(int gardenLevel) {
			if(GardenLevelsConfig == null || !GardenLevelsConfig.ContainsKey(gardenLevel.ToString())) {
				return int.MaxValue;
			}
			Dictionary<string, object> json = GardenLevelsConfig.GetDictionary(gardenLevel.ToString());
			return json.GetIntFromJson("maxStage", 0);
		}

		/// <summary>
		/// True only for the stage that unlocks the next level, and only when that stage lies
		/// beyond the saved max stage plus one.
		/// </summary>
		public bool ShouldUnlockNextGardenLevel(int stageNumber) {
			int playerStage = (int)GameState.Instance.MaxStage + 1;
			bool isStageOfNextLevel = GetUnlockStage(GardenLevel + 1) == stageNumber;
			return stageNumber > playerStage && isStageOfNextLevel;
		}

		/// <summary>
		/// Matches stage numbers one below a level's unlock stage, the same offset that GetText
		/// index 2 uses.
		/// </summary>
		public bool IsGardenLevelStage(int stageNumber) {
			if(GardenLevelsConfig == null) {
				return false;
			}

			foreach(string gardenLevelString in GardenLevelsConfig.Keys) {
				int level = int.Parse(gardenLevelString);
				int unlockStage = GetUnlockStage(level);
				if(unlockStage - 1 == stageNumber) {
					return true;
				}
			}
			return false;
		}
	}
}
