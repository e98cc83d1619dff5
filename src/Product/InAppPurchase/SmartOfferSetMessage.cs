namespace Product.InAppPurchase
{
    /// <summary>
    /// Sent when a smart offer starts, with the UTC time (seconds) at which it ends.
    /// </summary>
    public class SmartOfferSetMessage
    {
        public double EndTime;

        public SmartOfferSetMessage(double endTime)
        {
            EndTime = endTime;
        }
    }
}
