/*
 * Pairs a field-free logged-out-of-Facebook message with a generator asset that can be made from
 * Unity's Create menu.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Zaltarex.Social
{
	[CreateAssetMenu(menuName = "Social/Messages/Logged Out Of Facebook", fileName = "LoggedOutOfFacebookMessage")]
	public class LoggedOutOfFacebookMessageGenerator : MessageGeneratorPredicateNoParameters<LoggedOutOfFacebookMessage> { }
	
	public class LoggedOutOfFacebookMessage
	{
		/// <summary>
		/// One shared instance is enough because the type holds no data.
		/// </summary>
		public static readonly LoggedOutOfFacebookMessage instance = new LoggedOutOfFacebookMessage();
	}
}
