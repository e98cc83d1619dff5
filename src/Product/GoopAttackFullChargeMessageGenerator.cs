/*
 * Couples a generator asset, creatable from the editor's asset menu, with an empty message for the
 * goop attack reaching full charge.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Goop Attack Full Charge", fileName = "GoopAttackFullChargeMessage")]
	public class GoopAttackFullChargeMessageGenerator : MessageGeneratorPredicateNoParameters<GoopAttackFullChargeMessage> { }

	public class GoopAttackFullChargeMessage {
		/// <summary>
		/// The message has no fields, so a single shared instance is enough.
		/// </summary>
		public static readonly GoopAttackFullChargeMessage instance = new GoopAttackFullChargeMessage();
	}
}
