/*
 * Supplies the Android IronSource offer tiers asset with its config type name and remote config
 * key, built on the shared string-keyed offer tiers manager.
 */
using UnityEngine;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config/Android IronSource")]
    public class AndroidIronSourceTierConfigManager : OfferTiersConfigManager<AndroidIronSourceTierConfigManager>
    {
        protected override string ConfigTypeName { get { return "AndroidIronsourceTiers"; }}
        protected override string RemoteConfigKey { get { return "android_ironsource_tiers"; }}
    }
}
