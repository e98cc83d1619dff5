/*
 * A parameterless message for a garden menu tab change, reused through one static instance. It
 * comes with an editor-creatable asset that generates it without parameters.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	
	public class GardenMenuTabChangedMessage {

		public static readonly GardenMenuTabChangedMessage instance = new GardenMenuTabChangedMessage();

	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Garden Menu Tab Changed", fileName = "GardenMenuTabChangedMessage")]
	public class GardenMenuTabChangedMessageGenerator : MessageGeneratorPredicateNoParameters<GardenMenuTabChangedMessage> {

	}
}
