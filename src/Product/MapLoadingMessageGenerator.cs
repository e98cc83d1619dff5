/*
 * Pairs a generator asset under the map messages menu with an empty message that signals the map
 * is loading.
 */
using Zaltarex.Messages;
using UnityEngine;
using UnityEngine.Events;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Map Loading", fileName = "MapLoadingMessage")]
	public class MapLoadingMessageGenerator : MessageGeneratorPredicateNoParameters<MapLoadingMessage> {
	}

	public class MapLoadingMessage {
		/// <summary>
		/// The message holds no data, so a single static instance serves all senders.
		/// </summary>
		public static readonly MapLoadingMessage instance = new MapLoadingMessage();
	}
}
