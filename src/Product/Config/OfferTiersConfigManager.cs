/*
 * Provides the generic base that each platform or channel offer tiers manager derives from,
 * passing itself as T. Rows are keyed by the string in column 0, and each record stores that key
 * as a country code along with an integer tier.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offer Tiers Config")]
    public abstract class OfferTiersConfigManager<T> : SingleKeyConfigManager<T, string, OfferTiersConfigAttribute, OfferTiersConfig>
        where T : OfferTiersConfigManager<T>
    {
        protected override int PrimaryKeyColumnIndex
        {
            get { return 0; }
        }
        
        protected override string ParsePrimaryKey(string stringKey)
        {
            // The key is returned unchanged, with no trimming, case change or validation.
            return stringKey;
        }
    }
    
    public class OfferTiersConfig : IConfig<string>
    {
        public string countryCode;
        public int tier;

        public void Configure(string countryCode, CSVConfig config)
        {
            // The row key passed in becomes the country code; only the tier is read from a column.
            this.countryCode = countryCode;
            tier = config.GetInt(OfferTiersConfigAttribute.Tier);
        }
    }
}
