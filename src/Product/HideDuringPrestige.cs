using UnityEngine;
using Zaltarex.UI;

namespace Product
{
	/// <summary>
	/// Hides this object while a prestige is in progress. The message passed to ShouldDraw is
	/// ignored.
	/// </summary>
	public class HideDuringPrestige : ShouldDrawBase
	{
		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void Show()
		{
			// Showing goes through ZaltarexMenu rather than setting the object active directly.
			ZaltarexMenu.DrawUI(gameObject, false, false, true);
		}

        public override bool ShouldDraw(object message)
        {
            return !Settings.PrestigeSettings.Instance.IsDuringPrestige;
        }
    }
}
