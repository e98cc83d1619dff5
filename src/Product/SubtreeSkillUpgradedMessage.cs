/*
 * The generator builds a new message on every New call from its serialized skillOrder, and the
 * message keeps that integer, exposing it read-only through SkillOrder.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Subtree Skill Upgraded", fileName = "SubtreeSkillUpgradedMessage")]
    public class SubtreeSkillUpgradedMessageGenerator : MessageGeneratorPredicateBase<SubtreeSkillUpgradedMessage>
    {
		[SerializeField]
		private int skillOrder;

        public override object New() => new SubtreeSkillUpgradedMessage(skillOrder);
	}

	public class SubtreeSkillUpgradedMessage
	{
		private int skillOrder;

		public SubtreeSkillUpgradedMessage(int skillOrder) => this.skillOrder = skillOrder;

		public int SkillOrder => skillOrder;
	}
}
