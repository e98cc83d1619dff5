/*
 * A parameterless message for the goop garden opening, reused through one static instance. It
 * comes with an editor-creatable asset that generates it without parameters.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {

	public class GoopGardenOpensMessage {

		public static readonly GoopGardenOpensMessage instance = new GoopGardenOpensMessage();

	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Goop Garden Opens", fileName = "GoopGardenOpensMessage")]
	public class GoopGardenOpensMessageGenerator : MessageGeneratorPredicateNoParameters<GoopGardenOpensMessage> {

	}
}
