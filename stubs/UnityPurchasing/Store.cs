// Stand-in for Unity IAP (the com.unity.purchasing package, UnityEngine.Purchasing), the device's store.
// It knows the products the game registers and their default prices (shown as "$" and the USD price), and it
// takes no payment: no purchase ever completes here. A purchase reaches the game only when a test sends the
// game's own purchase message itself.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.Purchasing
{
    public class Product
    {
        public string localizedPriceString;
    }

    public class Store
    {
        readonly Dictionary<string, Product> products = new Dictionary<string, Product>();

        public void AddProduct(string id, float defaultPriceInUSD)
        {
            products[id] = new Product { localizedPriceString = "$" + defaultPriceInUSD.ToString("0.00", CultureInfo.InvariantCulture) };
        }

        /// <summary>The product of id, or null when the store does not know it.</summary>
        public Product WithID(string id)
        {
            Product product;
            return id != null && products.TryGetValue(id, out product) ? product : null;
        }
    }
}
