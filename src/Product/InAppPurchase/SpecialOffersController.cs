using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.InAppPurchase
{
    /// <summary>
    /// Times the special offers: the running offer's end time is kept in the saved state under
    /// "special.offer". Choosing, showing and selling the stage, boss and day offers is not written.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Special Offers Controller")]
    public class SpecialOffersController : ZaltarexScriptableObject
    {
        [SerializeField]
        private SpecialOffersModel model;

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            model.offerTimeout = new TimeoutInState("special.offer");
        }
    }
}
