using Zaltarex;
using UnityEngine;

namespace Product.Gameplay {
	/// <summary>
	/// Логическая модель, возвращающая последний этап, на котором игрок проходил перерождение
	/// </summary>
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/LastPrestigeModel")]
	public class LastPrestigeStageModel : ScriptableObject, IStageModel {
		public int Stage {
			get {
				// A stored 0 is taken to mean no rebirth yet and reported as -1; any other value
				// becomes one-based, e.g. 4 reads as 5.
				return (GameState.Instance.LastPrestigeStage == 0 ?
					-1 : (int)GameState.Instance.LastPrestigeStage + 1);
			}
		}
	}
}
