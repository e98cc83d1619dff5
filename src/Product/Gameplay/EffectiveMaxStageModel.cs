using Zaltarex;
using UnityEngine;

namespace Product.Gameplay {
	/// <summary>
	/// Логическая модель, возвращающая максимальный достигнутый игроком этап на данном
	/// пп, при условии, что он его прошёл
	/// </summary>
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/EffectiveMaxStageModel")]
	public class EffectiveMaxStageModel : ScriptableObject, IStageModel {
		public int Stage {
			get {
				// EffectiveMaxStage is zero-based as well; adding one gives the one-based stage,
				// so 9 reads as 10.
				return GameState.EffectiveMaxStage + 1;
			}
		}
	}
}
