using Zaltarex.Messages;
using UnityEngine;

namespace Product {
	/// <summary>
	/// The arrow that browses the map to the segment after the one shown.
	/// </summary>
	[CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Show Next Map", fileName = "ShowNextMapMessage")]
	public class ShowNextMapMessageGenerator : MessageGeneratorPredicateNoParameters<ShowNextMapMessage> {
	}

	public class ShowNextMapMessage {
		public static readonly ShowNextMapMessage instance = new ShowNextMapMessage();
	}
}
