/*
 * Supplies the iOS organic offer tiers asset with its config type name and remote config key,
 * built on the shared offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/IOS Organic")]
    public class IOSOrganicTierConfigManager : OfferTiersConfigManager<IOSOrganicTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "IOSOrganicTiers"; }}
        protected override string RemoteConfigKey { get { return "ios_organic_tiers"; }}
    }
}
