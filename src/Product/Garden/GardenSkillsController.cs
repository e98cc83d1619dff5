/*
 * Keeps the global bonus settings in step with garden skill levels. It runs at late awake, after
 * the skills have registered during awake. It pads the saved level list with zeros to one slot per
 * skill, configures each skill and applies its bonuses, then subscribes to prestige,
 * upgrade-request and server-sync messages. Level and config changes are wrapped as: remove the
 * current bonuses, change the skill, apply the new bonuses. This keeps old values from staying
 * applied beside new ones.
 */
using Product.Settings;
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;
using Zaltarex.Utils;

namespace Product.Garden {

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skills/Garden Skills Controller")]
	public class GardenSkillsController : ZaltarexScriptableObject, IMessageHandler {

		private AllGardenSkillsModel allGardenSkillsModel;

		public override void OnGameLateAwake() {
			base.OnGameLateAwake();
			allGardenSkillsModel = ServiceLocator.Get<AllGardenSkillsModel>();
			var allSkills = allGardenSkillsModel.AllSkills;
			// Starts at the saved count, so existing levels are kept and only new skills get 0.
			// For example, 3 saved entries and 5 skills adds two zeros.
			for(int i = GameState.Instance.GardenSkills.Count; i < allSkills.Count; i++) {
				GameState.Instance.GardenSkills.Add(0);
			}
			foreach(var skill in allSkills) {
				skill.Configure();
				ApplySkillBonuses(skill);
			}
			GlobalMessagesHub.Instance.Subscribe<RequestReapplyOnPrestigeMessage>(this);
			GlobalMessagesHub.Instance.Subscribe<RequestUpgradeGardenSkillMessage>(this);
			GlobalMessagesHub.Instance.Subscribe<SyncedInventoryWithServerMessage>(this);
		}

		public void OnMessage<T>(T message) where T : class {
			var messageType = message.GetType();
			// On prestige, the current bonuses are applied again as they stand.
			if(messageType == typeof(RequestReapplyOnPrestigeMessage)) {
				ApplyAllSkillsBonuses();
			}
			else if(messageType == typeof(RequestUpgradeGardenSkillMessage)) {
				var request = message as RequestUpgradeGardenSkillMessage;
				UpgradeSkill(request.skillModel);
			}
			else if(messageType == typeof(SyncedInventoryWithServerMessage)) {
				ReconfigureSkills();
			}
		}

		private void ApplyAllSkillsBonuses() {
			var skillsList = allGardenSkillsModel.AllSkills;
			foreach(var skill in skillsList) {
				ApplySkillBonuses(skill);
			}
		}

		private void ApplySkillBonuses(IGardenSkillModel skill) {
			foreach(var bonus in skill.CurrentBonuses) {
				BonusesSettings.Instance.ApplyBonus(bonus.Key, bonus.Value);
			}
		}

		private void RemoveSkillBonuses(IGardenSkillModel skill) {
			foreach(var bonus in skill.CurrentBonuses) {
				BonusesSettings.Instance.RemoveBonus(bonus.Key, bonus.Value);
			}
		}

		/// <summary>
		/// Bonuses are removed before Upgrade, because Upgrade replaces CurrentBonuses and the old
		/// values could then no longer be removed. If the skill is maxed, Upgrade does nothing and
		/// the same values are applied again.
		/// </summary>
		private void UpgradeSkill(IGardenSkillModel skillModel) {
			RemoveSkillBonuses(skillModel);

			skillModel.Upgrade();
			ApplySkillBonuses(skillModel);

			// Saves before announcing the upgrade, so listeners see the saved state.
			GameStateManager.RequestSaveToServer();
			GameStateManager.Save();

			GlobalMessagesHub.Instance.Dispatch(new GardenSkillUpgradedMessage(skillModel));
		}

		/// <summary>
		/// After a server sync the saved levels may have changed, so each skill is reconfigured
		/// between removing and reapplying its bonuses.
		/// </summary>
		private void ReconfigureSkills() {
			var skillsList = allGardenSkillsModel.AllSkills;
			foreach(var skill in skillsList) {
				RemoveSkillBonuses(skill);
				skill.Configure();
				ApplySkillBonuses(skill);
			}
		}
	}
}
