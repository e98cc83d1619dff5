/*
 * Describes an in-app purchase item: its ID, discount and USD price, consumable and owned flags,
 * purchase count and limit.
 */
using UnityEngine;

namespace Zaltarex.InAppPurchase {
  public interface IIAPModel : IModel {
    string GetIapId();

    float GetDiscountFactor();

    float GetDefaultPriceInUSD();

    bool IsConsumable();

    bool IsOwned();

    int GetPurchaseCountLimit();

    int GetCurrentPurchaseCount();

    bool CanPurchase();
  }
}
