/*
 * A component that builds an open-flower-info request. It uses the assigned flower model's order
 * when a model is set, and otherwise the inspector value.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product.Garden {

	public class RequestOpenFlowerInfoMessageGenerator : MessageGeneratorPredicateComponent<RequestOpenFlowerInfoMessage> {

		[SerializeField, ImplementsAllInterfaces(typeof(IGardenFlowerModel))]
		private Object flowerModel;
		/// <summary>
		/// Read only when flowerModel is null.
		/// </summary>
		[ConditionalHide("flowerModel", true, true)]
		public int flowerOrder;

		public override object New() {
			if(flowerModel != null) {
				return new RequestOpenFlowerInfoMessage((flowerModel as IGardenFlowerModel).Order);
			}
			return new RequestOpenFlowerInfoMessage(flowerOrder);
		}
	}
}
