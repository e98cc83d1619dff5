/*
 * Dispatches a new-max-stage canvas effect when the player moves past the stored max stage after
 * prestiging. OnGameAwake caches the current state and subscribes, and each StageChangedMessage
 * recomputes it and fires only on a false-to-true change.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Product.UI;

namespace Product {
	/// <summary>
	/// Контроллер передачи сообщения о новом максимальном уровне
	/// </summary>
	[CreateAssetMenu(menuName = "Hopeless Heroes/New Max Stage Indicator Controller")]
	public class NewMaxStageIndicatorController : ZaltarexScriptableObject, IMessageHandler {
		/// <summary>
		/// Seeded in OnGameAwake so a max stage already passed at load does not trigger the effect.
		/// </summary>
		private bool isMaxStagePassed;

		public override void OnGameAwake() {
			base.OnGameAwake();
			isMaxStagePassed = IsMaxStagePassed();
			GlobalMessagesHub.Instance.Subscribe<StageChangedMessage>(this);
		}

		protected void OnDestroy() {
			GlobalMessagesHub.Instance.Unsubscribe<StageChangedMessage>(this);
		}

		public void OnMessage<T>(T message) where T : class {
			if (message.GetType() == typeof(StageChangedMessage)) {
				OnStageChanged();
			}
		}

		/// <summary>
		/// Показывает, достиг ли игрок максимального уровня на данном пп
		/// </summary>
		public static bool IsMaxStagePassed() {
			// False before any prestige, and reaching MaxStage exactly does not count.
			return (GameState.Instance.TimesPrestiged > 0 && GameState.Instance.Stage > GameState.Instance.MaxStage);
		}

		private void OnStageChanged() {
			bool wasMaxStagePassed = isMaxStagePassed;
			isMaxStagePassed = IsMaxStagePassed();
			// Staying past the max sends nothing more, while dropping back below it re-arms the
			// effect.
			if (isMaxStagePassed && !wasMaxStagePassed) {
				GlobalMessagesHub.Instance.Dispatch(new PlayCanvasEffectMessage(CanvasEffectsTypes.NewMaxStage));
			}
		}
	}
}
