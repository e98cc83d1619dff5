/*
 * Declares a map-view-initialized message that carries no data, and a generator asset for it;
 * since the message has no fields, its one static readonly instance can be reused.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using UnityEngine.UI;
using Amazon;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Map View Initialized", fileName = "MapViewInitializedMessage")]
	public class MapViewInitializedMessageGenerator : MessageGeneratorPredicateNoParameters<MapViewInitializedMessage>
	{
		
	}

	public class MapViewInitializedMessage
	{
		public static readonly MapViewInitializedMessage instance = new MapViewInitializedMessage();
	}
}
