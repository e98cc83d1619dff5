/*
 * Base class for garden skills that are levelled up with goop points. A skill's level is stored in
 * GameState.GardenSkills at the index given by its serialized order. From that level, Configure
 * caches the current and next level configs and their bonus dictionaries, which subclasses build
 * through GetConfig and GetBonusesFromConfig. OnGameAwake registers the skill with
 * AllGardenSkillsModel. Configure must run before State, IsMaxed, price or texts are read, because
 * all of them use the cached configs. The skill also acts as a purchasable item, supplying a
 * price, a currency, an icon, indexed texts and an upgrade-request message.
 */
using System.Collections.Generic;
using Zaltarex;
using Product.Config;
using Product.Gameplay;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using UnityEngine;
using Zaltarex.Purchasing;
using System.Text;
using Product.Settings;
using Product.UI;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product.Garden {

	public abstract class GardenSkillModel : ZaltarexScriptableObject, IGardenSkillModel {

		/// <summary>
		/// Index of this skill's slot in GameState.GardenSkills and the suffix of ItemId. Two
		/// skills with the same order would share one saved level.
		/// </summary>
		[SerializeField]
		private int order;

		[ImplementsAllInterfaces(typeof(ITextModel)), SerializeField]
		private ScriptableObject skillName;
		[SerializeField]
		private int skillNameIndex;
		[ImplementsAllInterfaces(typeof(ITextModel)), SerializeField]
		private ScriptableObject description;
		[SerializeField]
		private int descriptionIndex;
		[SerializeField]
		private Sprite icon;

		/// <summary>
		/// Set by Configure and moved forward by Upgrade. A null nextLevelConfig means the skill is
		/// maxed.
		/// </summary>
		protected GardenSkillConfigBase currentLevelConfig;
		protected GardenSkillConfigBase nextLevelConfig;
		protected Dictionary<string, float> currentBonuses;
		protected Dictionary<string, float> nextBonuses;

		private AllGardenSkillsModel allGardenSkillsModel;

		protected abstract GardenSkillConfigBase GetConfig(int level);
		protected abstract Dictionary<string, float> GetBonusesFromConfig(GardenSkillConfigBase config);

		public int Order {
			get { return order; }
		}

		public string ItemType {
			get { return "UpgradeGardenSkill"; }
		}

		public string ItemId {
			get { return ItemType + order; }
		}

		/// <summary>
		/// Returns 0 while the saved list is empty. Otherwise it indexes by order, so the list must
		/// already hold a slot for this skill; the controller pads it at late awake.
		/// </summary>
		public int CurrentLevel {
			get {
				if(GameState.Instance.GardenSkills.Count == 0) {
					return 0;
				}
				return (int)GameState.Instance.GardenSkills[order];
			}
		}

		public int TierForNextLevel {
			get { return nextLevelConfig.tier; }
		}

		public bool IsMaxed {
			get {
				return nextLevelConfig == null;
			}
		}

		/// <summary>
		/// The tier of the level-1 config, which is the garden level a skill is listed under.
		/// </summary>
		public int RequiredGardenLevel {
			get {
				return GetConfig(1).tier;
			}
		}

		/// <summary>
		/// Checks run in order: maxed, then tier, then cost. For example, if the next level needs
		/// tier 3 and the garden is at tier 2, the result is Locked even when the balance covers
		/// the price.
		/// </summary>
		public GardenSkillState State {
			get {
				if(IsMaxed) {
					return GardenSkillState.Maxed;
				}
				if(TierForNextLevel > allGardenSkillsModel.CurrentTier) {
					return GardenSkillState.Locked;
				}
				if(GetPrice(0) > CurrencyManager.GetBalance(GetCurrency(0))) {
					return GardenSkillState.CantAfford;
				}
				return GardenSkillState.CanUpgrade;
			}
		}

		public Dictionary<string, float> CurrentBonuses {
			get { return currentBonuses; }
		}

		public bool IsActive {
			get { return CurrentLevel > 0; }
		}

		public override void OnGameAwake() {
			base.OnGameAwake();
			allGardenSkillsModel = ServiceLocator.Get<AllGardenSkillsModel>();
			allGardenSkillsModel.RegisterSkill(this);
		}

		public void Configure() {
			int level = CurrentLevel;
			currentLevelConfig = level > 0 ? GetConfig(level) : null;
			nextLevelConfig = GetConfig(level + 1);
			currentBonuses = GetBonusesFromConfig(currentLevelConfig);
			nextBonuses = GetBonusesFromConfig(nextLevelConfig);
		}

		/// <summary>
		/// Does nothing once maxed. The saved level is raised first, so CurrentLevel + 1 below
		/// fetches the level after the new one.
		/// </summary>
		public void Upgrade() {
			if(IsMaxed) {
				return;
			}
			
			GameState.Instance.GardenSkills[order]++;

			// The timestamp is refreshed only when one was already recorded and real time is
			// available.
			if(GameState.Instance.GardenSkillsLastModified != 0) {
				if(RealUtcTime.GotRealTime) {
					GameState.Instance.GardenSkillsLastModified = (uint)RealUtcTime.RealTime;
				}
			}

			// The old next config becomes the current one instead of being fetched again.
			currentLevelConfig = nextLevelConfig;
			nextLevelConfig = GetConfig(CurrentLevel + 1);
			currentBonuses = GetBonusesFromConfig(currentLevelConfig);
			nextBonuses = GetBonusesFromConfig(nextLevelConfig);
		}

		protected virtual string GetBonusesDescription(Dictionary<string, float> bonuses) {
			if(bonuses.Count == 0) {
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();

			foreach(var bonus in bonuses) {
				BonusConfig currentConfig = BonusesSettings.Instance.GetBonusConfig(bonus.Key);
				string textStart = currentConfig.GetText(0);
				string textEnd = currentConfig.GetText(1);
				string stringValue = FloatParameterText.GetFloatText(bonus.Value, BonusesSettings.Instance.GetBonusValueType(bonus.Key), true);
				string description = string.Format("{0}{1} {2}", textStart, stringValue, textEnd);
				sb.AppendLine(description);
			}

			return sb.ToString();
		}

		public object GenerateRequestGrantPurchaseMessage() {
			return new RequestUpgradeGardenSkillMessage(this);
		}

		/// <summary>
		/// Returns -1 when maxed. The index argument is ignored here, as it is in GetCurrency and
		/// GetSprite.
		/// </summary>
		public int GetPrice(int index = 0) {
			if(IsMaxed) {
				return -1;
			}
			return nextLevelConfig.cost;
		}

		public Currency GetCurrency(int index = 0) {
			return Currency.GoopPoints;
		}

		public Sprite GetSprite(int index = 0) {
			return icon;
		}

		/// <summary>
		/// The indexes are: 0 name, 1 description, 2 current level, 3 current bonus text, 4
		/// next-level bonus text, 5 tier for the next level. Any other index gives an empty string.
		/// Index 5 requires the skill not to be maxed.
		/// </summary>
		public string GetText(int index = 0) {
			switch(index) {
				case 0:
					return (skillName as ITextModel).GetText(skillNameIndex);
				case 1:
					return (description as ITextModel).GetText(descriptionIndex);
				case 2:
					return CurrentLevel.ToString();
				case 3:
					return GetBonusesDescription(currentBonuses);
				case 4:
					return GetBonusesDescription(nextBonuses);
				case 5:
					return TierForNextLevel.ToString();
			}
			return string.Empty;
		}

		public void FillBIData(Dictionary<string, object> data) {
			
		}
	}
}
