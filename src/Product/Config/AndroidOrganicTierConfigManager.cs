/*
 * Supplies the Android organic offer tiers asset with its config type name and remote config key,
 * built on the shared string-keyed offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/Android Organic")]
    public class AndroidOrganicTierConfigManager : OfferTiersConfigManager<AndroidOrganicTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "AndroidOrganicTiers"; }}
        protected override string RemoteConfigKey { get { return "android_organic_tiers"; }}
    }
}
