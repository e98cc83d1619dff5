/*
 * A component that requests the collection one level above or below the level its collection view
 * shows. For example, level 4 gives 5 when shouldShowNextLevel is set, and 3 otherwise. The result
 * is not clamped, so level 1 going back gives 0.
 */
using Product.Garden;
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;
using Zaltarex.Utils;

namespace Product {

	public class RequestShowGardenCollectionMessageGenerator : MessageGeneratorPredicateComponent<RequestShowGardenCollectionMessage> {

		[SerializeField]
		private GardenCollectionView collectionModel;
		[Tooltip("If false will show previous level")]
		[SerializeField]
		private bool shouldShowNextLevel;

		public override object New() {
			int originalLevel = collectionModel.GardenLevel;
			int gardenLevel = shouldShowNextLevel ? originalLevel + 1 : originalLevel - 1;
			return new RequestShowGardenCollectionMessage(gardenLevel);
		}
	}
}
