/*
 * Supplies the iOS Google AdWords offer tiers asset with its config type name and remote config
 * key, built on the shared string-keyed offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/IOS GoogleAdWords")]
    public class IOSGoogleAdWordsTierConfigManager : OfferTiersConfigManager<IOSGoogleAdWordsTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "IOSGoogleAdWordsTiers"; }}
        protected override string RemoteConfigKey { get { return "ios_googleadwords_tiers"; }}
    }
}
