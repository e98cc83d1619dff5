/*
 * A component that builds an upgrade request for its assigned skill model. GardenSkillsController
 * answers that request by upgrading the skill and saving.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product.Garden {

	public class RequestUpgradeGardenSkillMessageGenerator : MessageGeneratorPredicateComponent<RequestUpgradeGardenSkillMessage> {

		[SerializeField, ImplementsAllInterfaces(typeof(IGardenSkillModel))]
		private Object skillModel;

		public override object New() {
			return new RequestUpgradeGardenSkillMessage(skillModel as IGardenSkillModel);
		}
	}
}
