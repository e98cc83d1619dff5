namespace Product.InAppPurchase
{
    /// <summary>
    /// Sent when the running smart offer has been bought. The message carries no data.
    /// </summary>
    public class SmartOfferPurchasedMessage
    {
        /// <summary>
        /// A single shared instance is reused, since the message has no state.
        /// </summary>
        public static readonly SmartOfferPurchasedMessage instance = new SmartOfferPurchasedMessage();
    }
}
