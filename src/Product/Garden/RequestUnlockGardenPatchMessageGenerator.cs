/*
 * An asset-based generator that builds unlock requests for one patch at an inspector-set price,
 * plus the request itself, which answers with an unlocked or a failed message for that patch.
 */
using UnityEngine;

namespace Product.Garden
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Request Unlock Garden Patch", fileName = "RequestUnlockGardenPatchMessage")]
	public class RequestUnlockGardenPatchMessageGenerator : Zaltarex.Messages.MessageGeneratorPredicateBase<RequestUnlockGardenPatchMessage>
	{
		[SerializeField] private int patchNumber;
		[SerializeField] private int price;

		/// <summary>
		/// Each call builds a new request from the current inspector values.
		/// </summary>
		public override object New()
		{
			return new RequestUnlockGardenPatchMessage(patchNumber, price);
		}
	}

	/// <summary>
	/// The price travels with the request but is left out of both responses, which carry only the
	/// patch number.
	/// </summary>
	public class RequestUnlockGardenPatchMessage : IFailableGardenPatchRequestMessage
	{
		private int patchNumber;
		private int price;

		public RequestUnlockGardenPatchMessage(int patchNumber, int price)
		{
			this.patchNumber = patchNumber;
			this.price = price;
		}

		public int PatchNumber { get { return patchNumber; } }
		public int Price { get { return price; } }

		public object GenerateSuccessResponseMessage()
		{
			return new GardenPatchUnlockedMessage(patchNumber);
		}

		public object GenerateFailedResponseMessage()
		{
			return new FailedToUnlockGardenPatchMessage(patchNumber);
		}
	}
}
