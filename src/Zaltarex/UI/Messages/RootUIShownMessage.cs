namespace Zaltarex.UI.Messages
{
    /// <summary>
    /// Sent when a menu or popup is shown, with its Menu name.
    /// </summary>
    public class RootUIShownMessage
    {
        public string UIName;

        public RootUIShownMessage(string uiName)
        {
            UIName = uiName;
        }
    }
}
