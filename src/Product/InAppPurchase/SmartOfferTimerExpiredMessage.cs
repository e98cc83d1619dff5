namespace Product.InAppPurchase
{
    /// <summary>
    /// Sent when the running smart offer's timer reaches its end. The message carries no data.
    /// </summary>
    public class SmartOfferTimerExpiredMessage
    {
    }
}
