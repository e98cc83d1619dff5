/*
 * Leveled model that uses CanUpgrade to say whether an upgrade is possible.
 */
using Zaltarex;

namespace Product.Upgrades
{
    public interface IUpgradableModel : IModel, IHasLevelModel
    {
        bool CanUpgrade { get; }
    }
}
