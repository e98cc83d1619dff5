/*
 * Declares a parameterless message with one shared instance, plus a generator asset that lets
 * editor-configured data raise the request to show the special offer popup.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Show Special Offer Popup", fileName = "RequestShowSpecialOfferPopupMessage")]
	public class RequestShowSpecialOfferPopupMessageGenerator : MessageGeneratorPredicateNoParameters<RequestShowSpecialOfferPopupMessage>
	{
	}

	public class RequestShowSpecialOfferPopupMessage
	{
		public static readonly RequestShowSpecialOfferPopupMessage instance = new RequestShowSpecialOfferPopupMessage();
	}
}
