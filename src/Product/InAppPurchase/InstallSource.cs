/*
 * Four install sources; Organic is 0 and the rest follow by position.
 */
namespace Product.InAppPurchase
{
    public enum InstallSource
    {
        Organic,
        Facebook,
        IronSource,
        GoogleAdWords
    }
}
