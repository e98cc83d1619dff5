/*
 * A message that carries the order of the flower whose info is requested. The order is fixed at
 * construction.
 */
namespace Product.Garden {

	public class RequestOpenFlowerInfoMessage : IGardenFlowerMessage {
		
		private int flowerOrder;

		public RequestOpenFlowerInfoMessage(int flowerOrder) {
			this.flowerOrder = flowerOrder;
		}

		public int FlowerOrder {
			get { return flowerOrder; }
		}
	}
}
