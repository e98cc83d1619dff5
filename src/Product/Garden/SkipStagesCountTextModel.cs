/*
 * A text model whose text, for any index, is the current value of WorldsManager's skip-stages
 * monster stage count.
 */
using Product.Gameplay;
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;
using Zaltarex.UI;

namespace Product.Garden {

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Skip Stages Count Text Model", fileName = "SkipStagesCountTextModel")]
	public class SkipStagesCountTextModel : ScriptableObject, ITextModel {

		public string GetText(int index = 0) {
			return WorldsManager.Instance.skipStagesMonsterStagesCount.GetValue().ToString();
		}
	}
}
