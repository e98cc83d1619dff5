namespace Zaltarex.UI.Messages
{
    /// <summary>
    /// Sent when a menu or popup is hidden, with its Menu name.
    /// </summary>
    public class RootUIHiddenMessage
    {
        public string UIName;

        public RootUIHiddenMessage(string uiName)
        {
            UIName = uiName;
        }
    }
}
