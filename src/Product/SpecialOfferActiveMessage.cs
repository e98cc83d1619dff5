/*
 * Declares a parameterless message with one shared instance, plus an editor-creatable generator
 * asset that signals a special offer being active.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Special Offer Active", fileName = "SpecialOfferActiveMessage")]
	public class SpecialOfferActiveMessageGenerator : MessageGeneratorPredicateNoParameters<SpecialOfferActiveMessage>
	{
	}

	public class SpecialOfferActiveMessage
	{
		public static readonly SpecialOfferActiveMessage instance = new SpecialOfferActiveMessage();
	}
}
