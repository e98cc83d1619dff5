namespace Zaltarex.Purchasing
{
    /// <summary>Sent when something has been bought with a game currency.</summary>
    public class PurchasedWithCurrencyMessage
    {
    }
}
