/*
 * Pairs a generator asset, creatable from the Unity asset menu, with a message type that has no
 * fields and marks a change of bulk purchase mode.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Changed Bulk Purchase Mode", fileName = "ChangedBulkPurchaseModeMessage")]
	public class ChangedBulkPurchaseModeMessageGenerator : MessageGeneratorPredicateNoParameters<ChangedBulkPurchaseModeMessage> {

	}

	public class ChangedBulkPurchaseModeMessage {
		/// <summary>
		/// Because the message holds no state, every user can share this one static instance.
		/// </summary>
		public static readonly ChangedBulkPurchaseModeMessage instance = new ChangedBulkPurchaseModeMessage();
	}
}
