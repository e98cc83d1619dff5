/*
 * Named, purchasable item with a level, an Upgrade method that returns bool, and a level change
 * event.
 */
using System;

namespace Product.Upgrades
{
    public interface IUpgradable : INamed, IPurchasable
    {
        event Action OnCurrentLevelUpdated;
        int CurrentLevel { get; }

        bool Upgrade();
    }
}
