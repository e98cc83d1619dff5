namespace Zaltarex.UI
{
    /// <summary>
    /// Sent when a popup is shown, with its Menu name.
    /// </summary>
    public class PopupShownMessage
    {
        public string Popup;

        public PopupShownMessage(string popup)
        {
            Popup = popup;
        }
    }
}
