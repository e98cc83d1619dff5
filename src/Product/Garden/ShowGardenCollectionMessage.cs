/*
 * A collection message that carries a garden level. A MonoBehaviour beside it stores the garden
 * menu's current tab, which other code can read and set.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product.Garden {

	public class ShowGardenCollectionMessage : IGardenCollectionMessage {

		private int gardenLevel;

		public ShowGardenCollectionMessage(int gardenLevel) {
			this.gardenLevel = gardenLevel;
		}

		public int GardenLevel {
			get { return gardenLevel; }
		}
	}

	public class GardenMenuModel : MonoBehaviour {

		[SerializeField]
		private GoopGardenTab currentTab;

		public GoopGardenTab CurrentTab {
			get { return currentTab; }
			set { currentTab = value; }
		}
	}
}
