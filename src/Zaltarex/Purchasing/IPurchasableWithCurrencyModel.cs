using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Purchasing {
  /// <summary>
  /// Adds item type and id to a currency price, plus a grant-request message and BI fields written
  /// into the caller's dictionary.
  /// </summary>
  public interface IPurchasableWithCurrencyModel : ICurrencyPriceModel, IModel {
    string ItemType { get; }

    string ItemId { get; }

    /// <summary>
    ///  Generates message that (if handle in OnMessage) will grant the reward when the purchase is completed
    /// </summary>
    object GenerateRequestGrantPurchaseMessage ();

    /// <summary>
    ///  Fill BI data of purchasables when purchasing with currency.
    /// </summary>
    void FillBIData(Dictionary<string, object> data);
  }
}
