/*
 * Pairs a field-free Facebook login request message with a generator asset that can be made from
 * Unity's Create menu.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Zaltarex.Social
{
	[CreateAssetMenu(menuName = "Social/Messages/Request Login To Facebook", fileName = "RequestLoginToFacebookMessage")]
	public class RequestLoginToFacebookMessageGenerator : MessageGeneratorPredicateNoParameters<RequestLoginToFacebookMessage> { }

	public class RequestLoginToFacebookMessage
	{
		/// <summary>
		/// With no fields, every sender can reuse this single instance.
		/// </summary>
		public static readonly RequestLoginToFacebookMessage instance = new RequestLoginToFacebookMessage();
	}
}
