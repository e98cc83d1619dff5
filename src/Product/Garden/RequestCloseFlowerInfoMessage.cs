/*
 * A parameterless request to close flower info, reused through one static instance. It comes with
 * an editor-creatable asset that generates it without parameters.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product.Garden {

	public class RequestCloseFlowerInfoMessage {

		public static readonly RequestCloseFlowerInfoMessage instance = new RequestCloseFlowerInfoMessage();

	}

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Messages/Request Close Flower Info", fileName = "RequestCloseFlowerInfoMessage")]
	public class RequestCloseFlowerInfoMessageGenerator : MessageGeneratorPredicateNoParameters<RequestCloseFlowerInfoMessage> {

	}
}
