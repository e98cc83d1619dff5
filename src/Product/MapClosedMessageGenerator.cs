/*
 * Defines a generator asset, created from the maps messages submenu, and an empty message that
 * marks the map as closed.
 */
using Zaltarex.Messages;
using UnityEngine;
using UnityEngine.Events;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Maps/Messages/Map Closed", fileName = "MapClosedMessage")]
	public class MapClosedMessageGenerator : MessageGeneratorPredicateNoParameters<MapClosedMessage> {
	}

	public class MapClosedMessage {
		/// <summary>
		/// The message has no fields, so one static instance is shared.
		/// </summary>
		public static readonly MapClosedMessage instance = new MapClosedMessage();
	}
}
