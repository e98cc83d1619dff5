/*
 * A parameterless request to show the garden tutorial, reused through one static instance. It
 * comes with an editor-creatable asset that generates it without parameters.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {

	public class RequestShowGardenTutorialMessage {

		public static readonly RequestShowGardenTutorialMessage instance = new RequestShowGardenTutorialMessage();

	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Request Show Garden Tutorial", fileName = "RequestShowGardenTutorialMessage")]
	public class RequestShowGardenTutorialMessageGenerator : MessageGeneratorPredicateNoParameters<RequestShowGardenTutorialMessage> {

	}

}
