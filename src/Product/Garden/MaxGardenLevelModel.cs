/*
 * A fixed garden level set in the inspector, exposed both as a garden-level model and as text. The
 * text is that number for any index.
 */
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;
using Zaltarex.UI;

namespace Product.Garden {

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Max Garden Level Model", fileName = "MaxGardenLevelModel")]
	public class MaxGardenLevelModel : ScriptableObject, IGardenLevelModel, ITextModel {

		[SerializeField]
		private int level;

		public int GardenLevel {
			get { return level; }
		}

		public string GetText(int index = 0) {
			return level.ToString();
		}
	}
}
