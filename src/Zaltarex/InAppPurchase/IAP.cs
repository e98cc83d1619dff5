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
        public static string GetLocalizedPriceString(string iapId)
        {
            return GameIAP.Instance.Store.WithID(iapId)?.localizedPriceString;
        }
    }
}
