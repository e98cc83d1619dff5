/*
 * Cycles the bulk purchase mode through a serialized list of labels and keeps the English labels
 * of the previous, current and next modes for display. On awake it subscribes to change requests,
 * pushes the saved mode into the all-heroes settings parameter, and finds the label index matching
 * that mode. Each request advances the index with wrap-around, writes the new mode to both the
 * settings parameter and the game state, saves, refreshes the texts and dispatches a changed
 * message. GetText returns the three labels for indices 0 to 2.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.Locale;
using Zaltarex.UI;
using Zaltarex;
using Product.Settings;

namespace Product.Gameplay
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/UI/Bulk Purchase Mode Model", fileName = "BulkPurchaseModeModel")]
	public class BulkPurchaseModeModel : ZaltarexScriptableObject, IMessageHandler, ITextModel
	{
		[System.Serializable]
		public class BulkPurchaseModeLabel
		{
			public GameState.BulkPurchase mode;
			public string labelId;
			public string englishLabel;
		}

		[SerializeField]
		BulkPurchaseModeLabel[] labels;

		private string textModePrevious;
		private string textModeCurrent;
		private string textModeNext;
		/// <summary>
		/// If no label matches the saved mode on awake, this stays 0 and the three texts stay null
		/// until the first change request.
		/// </summary>
		private int currentIndex;

		public override void OnGameAwake()
		{
			base.OnGameAwake();

			// Subscriptions
			GlobalMessagesHub.Instance.Subscribe<RequestChangeBulkPurchaseModeMessage>(this);

			// Set initial value
			ScriptableSingleton<AllHeroesSettings>.Instance.bulkPurchaseMode.SetValue(GameState.Instance.BulkPurchaseMode);
			var mode = GameState.Instance.BulkPurchaseMode;
			for (int i = 0; i < labels.Length; i++)
			{
				var modeLabel = labels[i];

				if (modeLabel.mode == mode)
				{
					currentIndex = i;
					UpdateModeTexts(currentIndex);
					break;
				}
			}
		}

		public void OnMessage<T>(T message) where T : class
		{
			var type = message.GetType();

			// The purchase mode change works as a loop array from 0 to length - 1, with a reset to 0
			if (type == typeof(RequestChangeBulkPurchaseModeMessage))
			{
				currentIndex++;
				// The labels array must not be empty; an integer remainder by zero throws.
				currentIndex %= labels.Length;
				var updatedModeLabel = labels[currentIndex];

				// The settings parameter and the saved game state are both written, so runtime
				// readers and the next load see the same mode.
				ScriptableSingleton<AllHeroesSettings>.Instance.bulkPurchaseMode.SetValue(updatedModeLabel.mode);
				GameState.Instance.BulkPurchaseMode = updatedModeLabel.mode;
				GameStateManager.Save();
				UpdateModeTexts(currentIndex);

				GlobalMessagesHub.Instance.Dispatch(new ChangedBulkPurchaseModeMessage());
			}
		}

		public string GetText(int index = 0)
		{
			switch (index)
			{
				case 0:
					return textModePrevious;
				case 1:
					return textModeCurrent;
				case 2:
					return textModeNext;
				default:
					return string.Empty;
			}
		}

		private void UpdateModeTexts(int index)
		{
			// Adding Length before subtracting keeps the result non-negative: with index 0 and 3
			// labels, (0 + 3 - 1) % 3 = 2, the last label.
			int indexPrevious = (index + labels.Length - 1) % labels.Length;
			int indexNext = (index + 1) % labels.Length;

			// Only englishLabel is read here; labelId is not used by this class.
			textModePrevious = labels[indexPrevious].englishLabel;
			textModeCurrent = labels[index].englishLabel;
			textModeNext = labels[indexNext].englishLabel;
		}
	}
}
