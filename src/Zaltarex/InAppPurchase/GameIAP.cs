using System.Collections.Generic;
using Product.InAppPurchase;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Zaltarex.InAppPurchase
{
    /// <summary>
    /// The game's store products by id: the ones set here and the ones added at run time (the smart
    /// offers), each registered with the store, which prices them.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Game IAP")]
    public class GameIAP : ScriptableSingleton<GameIAP>
    {
        [SerializeField]
        private IAPModel[] products;

        private readonly Dictionary<string, IIAPModel> iaps = new Dictionary<string, IIAPModel>();

        public Store Store { get; } = new Store();

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            foreach (IAPModel product in products)
            {
                AddIAP(product);
            }
        }

        public void AddRemoteIAP(IIAPRewardModel iap)
        {
            AddIAP(iap);
        }

        private void AddIAP(IIAPModel iap)
        {
            iaps[iap.GetIapId()] = iap;
            Store.AddProduct(iap.GetIapId(), iap.GetDefaultPriceInUSD());
        }

        /// <summary>The product of iapId, or null when the game has none.</summary>
        public IIAPModel GetIAP(string iapId)
        {
            IIAPModel iap;
            return iapId != null && iaps.TryGetValue(iapId, out iap) ? iap : null;
        }
    }
}
