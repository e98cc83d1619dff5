/*
 * What an upgrade value affects: None is 0, TapDamage 1 and DamagePerSecond 2.
 */
namespace Product.Upgrades
{
    public enum UpgradeValueType
    {
        None,
        TapDamage,
        DamagePerSecond
    }
}
