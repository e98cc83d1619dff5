/*
 * Supplies the iOS IronSource offer tiers asset with its config type name and remote config key,
 * built on the shared offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
	[CreateAssetMenu (menuName = "Hopeless Heroes/Setup/Offer Tiers Config/IOS IronSource")]
    public class IOSIronSourceTierConfigManager : OfferTiersConfigManager<IOSIronSourceTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "IOSIronsourceTiers"; }}
        protected override string RemoteConfigKey { get { return "ios_ironsource_tiers"; }}
    }
}
