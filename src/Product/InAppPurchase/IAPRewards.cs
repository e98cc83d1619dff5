/*
 * Five kinds of purchase reward, numbered 0 to 4 by position.
 */
namespace Product.InAppPurchase
{
    public enum IAPRewards
    {
        Gems,
        SmallChests,
        MediumChests,
        LargeChests,
        Equipment,
    }
}
