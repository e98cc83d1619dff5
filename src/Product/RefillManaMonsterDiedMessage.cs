/*
 * Declares an empty refill-mana-monster-died message with one shared static instance, and a
 * generator asset that adds nothing to its parameterless base class.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Refill Mana Monster Died", fileName = "RefillManaMonsterDiedMessage")]
	public class RefillManaMonsterDiedMessageGenerator : MessageGeneratorPredicateNoParameters<RefillManaMonsterDiedMessage>
	{
		
	}

	public class RefillManaMonsterDiedMessage
	{
		public static readonly RefillManaMonsterDiedMessage instance = new RefillManaMonsterDiedMessage();
	}
}
