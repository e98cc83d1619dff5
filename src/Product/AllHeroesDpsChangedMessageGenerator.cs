/*
 * Declares a generator asset, creatable from the Unity asset menu, and a message with no data for
 * the case where all heroes' DPS changed.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/All Heroes Dps Changed", fileName = "AllHeroesDpsChangedMessage")]
	public class AllHeroesDpsChangedMessageGenerator : MessageGeneratorPredicateNoParameters<AllHeroesDpsChangedMessage> { }

	public class AllHeroesDpsChangedMessage {
		/// <summary>
		/// The message has no fields, so one shared instance is enough.
		/// </summary>
		public static readonly AllHeroesDpsChangedMessage instance = new AllHeroesDpsChangedMessage();
	}
}
