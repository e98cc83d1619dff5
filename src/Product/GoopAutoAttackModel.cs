/*
 * Holds the auto attack's serialized garden skill model with its charge-rate and
 * full-charge-chance parameters, plus the time of the next attack; whether the attack is active
 * comes from the skill model.
 */
using UnityEngine;
using Product.Parameters;
using Product.Garden;

namespace Product
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Auto Attack Model")]
	public class GoopAutoAttackModel : ScriptableObject
	{
		[SerializeField] GoopAutoAttackGardenSkillModel goopAutoAttackSkillModel;
		[SerializeField] ModifiableFloatParameter goopAttackChargeRate;
		[SerializeField] ModifiableFloatParameter goopFullChargeChance;

		public GoopAutoAttackGardenSkillModel GoopAutoAttackSkillModel => goopAutoAttackSkillModel;
		public ModifiableFloatParameter GoopAttackChargeRate => goopAttackChargeRate;
		public ModifiableFloatParameter GoopFullChargeChance => goopFullChargeChance;

		/// <summary>
		/// Seconds on the Time.time clock, written by the controller each time it schedules a
		/// charge.
		/// </summary>
		public float NextAutoAttackTime { get; set; }

		public bool IsActive => goopAutoAttackSkillModel.IsActive;
	}
}
