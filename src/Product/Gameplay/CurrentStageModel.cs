using Zaltarex;
using UnityEngine;

namespace Product.Gameplay {
	/// <summary>
	/// Логическая модель, возвращающая текущий этап, на котором находится игрок
	/// </summary>
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/CurrentStageModel")]
	public class CurrentStageModel : ScriptableObject, IStageModel {
		/// <summary>
		/// Stage is stored zero-based, so adding one gives the number shown to the player, e.g.
		/// stored 0 reads as 1.
		/// </summary>
		public int Stage {
			get {
				return (int)GameState.Instance.Stage + 1;
			}
		}
	}
}
