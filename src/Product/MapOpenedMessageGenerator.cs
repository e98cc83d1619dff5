/*
 * Pairs a generator asset under the map messages menu with an empty message that signals the map
 * has opened.
 */
using Zaltarex.Messages;
using UnityEngine;
using UnityEngine.Events;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Map Opened", fileName = "MapOpenedMessage")]
	public class MapOpenedMessageGenerator : MessageGeneratorPredicateNoParameters<MapOpenedMessage> {
	}

	public class MapOpenedMessage {
		/// <summary>
		/// The message carries no state, so every sender can reuse this one instance.
		/// </summary>
		public static readonly MapOpenedMessage instance = new MapOpenedMessage();
	}
}
