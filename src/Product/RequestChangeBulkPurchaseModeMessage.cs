/*
 * Declares the data-free request to change bulk purchase mode, exposed through one shared static
 * instance, plus a generator asset that adds nothing to its parameterless base.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Change Bulk Purchase Mode", fileName = "RequestChangeBulkPurchaseModeMessage")]
	public class RequestChangeBulkPurchaseModeMessageGenerator : MessageGeneratorPredicateNoParameters<RequestChangeBulkPurchaseModeMessage>
	{
		
	}

	public class RequestChangeBulkPurchaseModeMessage
	{
		public static readonly RequestChangeBulkPurchaseModeMessage instance = new RequestChangeBulkPurchaseModeMessage();
	}
}
