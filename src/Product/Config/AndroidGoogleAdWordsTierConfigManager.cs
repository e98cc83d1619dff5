/*
 * Supplies the Android Google AdWords offer tiers asset with its config type name and remote
 * config key, built on the shared string-keyed offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/Android GoogleAdWords")]
    public class AndroidGoogleAdWordsTierConfigManager : OfferTiersConfigManager<AndroidGoogleAdWordsTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "AndroidGoogleAdWordsTiers"; }}
        protected override string RemoteConfigKey { get { return "android_googleadwords_tiers"; }}
    }
}
