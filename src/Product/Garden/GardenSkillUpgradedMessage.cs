/*
 * A message that carries the garden skill that was just upgraded; the controller dispatches it
 * after saving. A paired asset exposes it as a message predicate.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product.Garden {

	public class GardenSkillUpgradedMessage {

		public IGardenSkillModel skillModel;

		public GardenSkillUpgradedMessage(IGardenSkillModel skillModel) {
			this.skillModel = skillModel;
		}
	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Garden Skill Upgraded", fileName = "GardenSkillUpgradedMessage")]
	public class GardenSkillUpgradedMessageGenerator : MessagePredicateBase<GardenSkillUpgradedMessage> {

	}
}
