/*
 * Upgradable that also reports how many upgrades to buy and raises an event when that count
 * changes.
 */
using System;

namespace Product.Upgrades
{
    public interface IBulkUpgradable : IUpgradable, IValueModel, INamed, IPurchasable
    {
        event Action OnUpgradesToBuyUpdated;

        int UpgradesToBuy { get; }
    }
}
