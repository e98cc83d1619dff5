namespace Zaltarex.InAppPurchase
{
    /// <summary>
    /// A store product made in code, like IAPModel: purchases are counted from GameState.BoughtPacks,
    /// a purchase count limit of 0 or less means no limit, and a non-consumable is owned once bought.
    /// </summary>
    public class PureIAPModel : IIAPModel
    {
        public string iapId;
        public float discountFactor;
        public float defaultPriceInUSD;
        public bool isConsumable = true;
        public int purchaseCountLimit;

        public string GetIapId() { return iapId; }

        public float GetDiscountFactor() { return discountFactor; }

        public float GetDefaultPriceInUSD() { return defaultPriceInUSD; }

        public bool IsConsumable() { return isConsumable; }

        public bool IsOwned() { return IAP.IsOwned(this); }

        public int GetPurchaseCountLimit() { return purchaseCountLimit; }

        public int GetCurrentPurchaseCount() { return IAP.GetPurchaseCount(iapId); }

        public bool CanPurchase() { return IAP.CanPurchase(this); }
    }
}
