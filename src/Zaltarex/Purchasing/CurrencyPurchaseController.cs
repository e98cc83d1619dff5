/*
 * Reports a purchase made with a game currency as one analytics event: a new dictionary from BI
 * gets the item, type, currency name, price and the balance before paying, then goes out as
 * PurchasedWithCurrency.
 */
using System.Collections.Generic;
using Zaltarex.Reporting;

namespace Zaltarex.Purchasing
{
    public static class CurrencyPurchaseController
    {
        /// <summary>Reports a purchase made with a game currency.</summary>
        public static void LogPurchaseEvents(string item, string type, Currency currency, int price, int balanceBefore)
        {
            Dictionary<string, object> data = BI.GetDataObject();
            data["item"] = item;
            data["type"] = type;
            data["currency"] = currency.ToString();
            data["price"] = price;
            data["balance"] = balanceBefore;
            BI.Event("PurchasedWithCurrency", data);
        }
    }
}
