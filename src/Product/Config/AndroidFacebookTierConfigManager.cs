/*
 * Supplies the Android Facebook offer tiers asset with its config type name and remote config key,
 * built on the shared string-keyed offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/Android Facebook")]
    public class AndroidFacebookTierConfigManager : OfferTiersConfigManager<AndroidFacebookTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "AndroidFacebookTiers"; }}
        protected override string RemoteConfigKey { get { return "android_facebook_tiers"; }}
    }
}
