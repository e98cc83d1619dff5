/*
 * Defines a generator asset under the map messages submenu and an empty message for closing the
 * map.
 */
using Zaltarex.Messages;
using UnityEngine;
using UnityEngine.Events;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Close Map", fileName = "CloseMapMessage")]
	public class CloseMapMessageGenerator : MessageGeneratorPredicateNoParameters<CloseMapMessage> {
	}

	public class CloseMapMessage {
		/// <summary>
		/// The message is stateless, so one static instance serves all uses.
		/// </summary>
		public static readonly CloseMapMessage instance = new CloseMapMessage();
	}
}
