/*
 * Declares a generator asset built on a predicate base and a message that carries whether the goop
 * auto-attack charge is full.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Goop Auto Attack Charge", fileName = "GoopAutoAttackChargeMessage")]
	public class GoopAutoAttackChargeMessageGenerator : MessagePredicateBase<GoopAutoAttackChargeMessage> { }

	public class GoopAutoAttackChargeMessage {
		public bool isFullCharge;

		/// <summary>
		/// This message carries a flag, so unlike the messages with no fields it has no shared
		/// static instance.
		/// </summary>
		public GoopAutoAttackChargeMessage(bool isFullCharge) {
            this.isFullCharge = isFullCharge;
		}
	}
}
