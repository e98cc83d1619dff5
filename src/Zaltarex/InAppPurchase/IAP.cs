namespace Zaltarex.InAppPurchase
{
    /// <summary>
    /// The game's store products, as GameIAP knows them.
    /// </summary>
    public static class IAP
    {
        public static IIAPModel GetIAP(string iapId)
        {
            return GameIAP.Instance.GetIAP(iapId);
        }

        public static bool IsDefined(string iapId)
        {
            return GetIAP(iapId) != null;
        }

        /// <summary>The store's price of the product in the player's currency; null for a product the store does not know.</summary>
        /// <summary>How often the player bought a product, from the saved state's bought packs.</summary>
        public static int GetPurchaseCount(string iapId)
        {
            return GameState.Instance.BoughtPacks.FindAll(id => id == iapId).Count;
        }

        /// <summary>A non-consumable is owned once bought; a purchase count limit of 0 or less means no limit.</summary>
        public static bool IsOwned(IIAPModel iap)
        {
            return !iap.IsConsumable() && iap.GetCurrentPurchaseCount() > 0;
        }

        public static bool CanPurchase(IIAPModel iap)
        {
            return !iap.IsOwned() && (iap.GetPurchaseCountLimit() <= 0 || iap.GetCurrentPurchaseCount() < iap.GetPurchaseCountLimit());
        }

        public static string GetLocalizedPriceString(string iapId)
        {
            return GameIAP.Instance.Store.WithID(iapId)?.localizedPriceString;
        }
    }
}
