/*
 * Declares no methods; it only holds inspector references to the smart offers model, the current
 * offer model and a root popup controller.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Unity.Jobs;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Settings;
using Zaltarex.UI.Tracking;
using Product.InAppPurchase;

namespace Product.UI
{
	public class SmartOfferIAPAutoScreenshot : MonoBehaviour
	{
		[SerializeField] private SmartOffersModel smartOffersModel;
		[SerializeField] private CurrentSmartOfferModel currentSmartOfferModel;
		[SerializeField] private RootUIController popup;
	}
}
