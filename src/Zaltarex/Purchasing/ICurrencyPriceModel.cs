/*
 * Model giving a price and its currency, each picked by an index that defaults to 0.
 */
using UnityEngine;

namespace Zaltarex.Purchasing {
  public interface ICurrencyPriceModel : IModel {
    int GetPrice(int index = 0);

    Currency GetCurrency(int index = 0);
  }
}
