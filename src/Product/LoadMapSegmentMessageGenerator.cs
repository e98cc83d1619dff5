/*
 * Lets a generator asset reference a map segment object and send messages that carry it as an
 * IMapSegmentModel.
 */
using System;
using Zaltarex.Messages;
using UnityEngine;
using UnityEngine.Events;
using Product.Map;
using Zaltarex.Utils;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Map/Messages/Load Map Segment", fileName = "LoadMapSegmentMessage")]
	public class LoadMapSegmentMessageGenerator : MessageGeneratorPredicateBase<LoadMapSegmentMessage> {
		/// <summary>
		/// Stored as a plain Unity object so that it can be serialized, and the attribute names
		/// IMapSegmentModel as the expected interface.
		/// </summary>
		[SerializeField, ImplementsAllInterfaces(typeof(IMapSegmentModel))] private UnityEngine.Object mapSegment;

		public override object New() {
			// The as cast gives null when the field is unset or the object lacks the interface, so
			// a receiver may get a null MapModel.
			return new LoadMapSegmentMessage(mapSegment as IMapSegmentModel);
		}

	}

	public class LoadMapSegmentMessage {
		IMapSegmentModel mapSegment;
		public LoadMapSegmentMessage(IMapSegmentModel mapModel) {
			mapSegment = mapModel;
		}

		public IMapSegmentModel MapModel => mapSegment;
	}


}
