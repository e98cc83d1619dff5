/*
 * A message that names the skill GardenSkillsController upgrades on receipt.
 */
namespace Product.Garden {

	public class RequestUpgradeGardenSkillMessage {

		public IGardenSkillModel skillModel;

		public RequestUpgradeGardenSkillMessage(IGardenSkillModel skillModel) {
			this.skillModel = skillModel;
		}

	}
}
