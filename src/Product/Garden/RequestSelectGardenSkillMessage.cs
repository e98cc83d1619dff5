/*
 * A message that carries the garden skill model a selection request refers to.
 */
namespace Product.Garden {

	public class RequestSelectGardenSkillMessage {

		public IGardenSkillModel skillModel;

		public RequestSelectGardenSkillMessage(IGardenSkillModel skillModel) {
			this.skillModel = skillModel;
		}

	}
}
