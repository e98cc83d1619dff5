namespace Product.InAppPurchase
{
    /// <summary>
    /// Text indices of an IAP reward model besides the reward counts. They share one index space with
    /// IAPRewards (0-4) and SpecialOfferModel.DISCOUNT_FACTOR_TEXT_INDEX (10), so the numbers must differ
    /// from those.
    /// </summary>
    public enum IAPTexts
    {
        Name = 5,
        ValueMultiplier = 6,
        PurchaseCount = 7,
        TotalCount = 8,
        RemainingCount = 9,
    }
}
