/*
 * A parameterless signal that the garden skill selection changed, reused through one static
 * instance. It comes with an editor-creatable asset that wraps it as a message predicate.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product.Garden {

	public class GardenSkillSelectionChangedMessage {

		public static readonly GardenSkillSelectionChangedMessage instance = new GardenSkillSelectionChangedMessage();
		
	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Garden Skill Selection Changed", fileName = "GardenSkillSelectionChangedMessage")]
	public class GardenSkillSelectionChangedMessageGenerator : MessagePredicateBase<GardenSkillSelectionChangedMessage> {
		
	}
}
