/*
 * A parameterless message for the goop garden menu being shown, reused through one static
 * instance. It comes with an editor-creatable asset that generates it.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {

	public class GoopGardenMenuShownMessage {

		public static readonly GoopGardenMenuShownMessage instance = new GoopGardenMenuShownMessage();

	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Goop Garden Menu Shown", fileName = "GoopGardenMenuShownMessage")]
	public class GoopGardenMenuShownMessageGenerator : MessageGeneratorPredicateNoParameters<GoopGardenMenuShownMessage> {

	}

}
