/*
 * Declares a parameterless message with one shared instance, plus an editor-creatable generator
 * asset that signals a special offer having been purchased.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Special Offer Purchased", fileName = "SpecialOfferPurchasedMessage")]
	public class SpecialOfferPurchasedMessageGenerator : MessageGeneratorPredicateNoParameters<SpecialOfferPurchasedMessage>
	{
	}

	public class SpecialOfferPurchasedMessage
	{
		public static readonly SpecialOfferPurchasedMessage instance = new SpecialOfferPurchasedMessage();
	}
}
