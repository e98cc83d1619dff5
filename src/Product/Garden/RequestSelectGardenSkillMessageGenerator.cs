/*
 * A component that builds a select request for its assigned skill. An object that does not
 * implement IGardenSkillModel becomes null through the cast.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product.Garden {

	public class RequestSelectGardenSkillMessageGenerator : MessageGeneratorComponent<RequestSelectGardenSkillMessage> {

		[SerializeField, ImplementsAllInterfaces(typeof(IGardenSkillModel))]
		private Object skillModel;

		public override object New() {
			return new RequestSelectGardenSkillMessage(skillModel as IGardenSkillModel);
		}
	}
}
