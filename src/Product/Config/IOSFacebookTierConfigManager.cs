/*
 * Supplies the iOS Facebook offer tiers asset with its config type name and remote config key,
 * built on the shared offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/IOS Facebook")]
    public class IOSFacebookTierConfigManager : OfferTiersConfigManager<IOSFacebookTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "IOSFacebookTiers"; }}
        protected override string RemoteConfigKey { get { return "ios_facebook_tiers"; }}
    }
}
