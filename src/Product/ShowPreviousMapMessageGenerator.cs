using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	/// <summary>
	/// The arrow that browses the map to the segment before the one shown.
	/// </summary>
	[CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Show Previous Map", fileName = "ShowPreviousMapMessage")]
	public class ShowPreviousMapMessageGenerator : MessageGeneratorPredicateNoParameters<ShowPreviousMapMessage> {
	}

	public class ShowPreviousMapMessage {
		public static readonly ShowPreviousMapMessage instance = new ShowPreviousMapMessage();
	}
}
