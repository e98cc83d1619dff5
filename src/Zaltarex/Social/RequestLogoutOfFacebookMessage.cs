/*
 * Pairs a field-free Facebook logout request message with a generator asset that can be made from
 * Unity's Create menu.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Zaltarex.Social
{
	[CreateAssetMenu(menuName = "Social/Messages/Request Logout Of Facebook", fileName = "RequestLogoutOfFacebookMessage")]
	public class RequestLogoutOfFacebookMessageGenerator : MessageGeneratorPredicateNoParameters<RequestLogoutOfFacebookMessage> { }
	
	public class RequestLogoutOfFacebookMessage
	{
		/// <summary>
		/// The message carries no data, so this one shared instance can be reused.
		/// </summary>
		public static readonly RequestLogoutOfFacebookMessage instance = new RequestLogoutOfFacebookMessage();
	}
}
