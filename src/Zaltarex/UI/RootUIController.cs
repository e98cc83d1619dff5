namespace Zaltarex.UI
{
    /// <summary>
    /// The UIController at the root of a menu or popup.
    /// </summary>
    public class RootUIController : UIController
    {
    }
}
