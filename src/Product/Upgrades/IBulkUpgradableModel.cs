/*
 * Upgradable model variant that adds a read-only UpgradesToBuy count.
 */
using Zaltarex;

namespace Product.Upgrades
{
    public interface IBulkUpgradableModel : IUpgradableModel, IPurchasableModel, IModel, IHasLevelModel
    {
        int UpgradesToBuy { get; }
    }
}
