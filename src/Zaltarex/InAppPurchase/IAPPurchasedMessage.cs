namespace Zaltarex.InAppPurchase
{
    /// <summary>
    /// Sent when the store's purchase of a product has been validated, with the product's id.
    /// </summary>
    public class IAPPurchasedMessage
    {
        public string Id;

        public IAPPurchasedMessage(string id)
        {
            Id = id;
        }
    }
}
