/*
 * A collection message that carries the garden level the collection is asked to show, fixed at
 * construction.
 */
using Product.Garden;

namespace Product {

	public class RequestShowGardenCollectionMessage : IGardenCollectionMessage {

		private int gardenLevel;

		public RequestShowGardenCollectionMessage(int gardenLevel) {
			this.gardenLevel = gardenLevel;
		}

		public int GardenLevel {
			get { return gardenLevel; }
		}
	}
	
}
