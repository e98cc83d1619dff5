/*
 * Supplies the per-country default offer tiers asset with its config type name and remote config
 * key, built on the shared string-keyed offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/Countries Default")]
    public class CountriesDefaultTierConfigManager : OfferTiersConfigManager<CountriesDefaultTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "CountriesDefaultTiers"; }}
        protected override string RemoteConfigKey { get { return "countries_default_tiers"; }}
    }
}
