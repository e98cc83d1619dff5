/*
 * GetDataObject gives each caller its own new, empty dictionary to fill, and Event writes the
 * event name and that data to the Unity log.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Reporting
{
    /// <summary>The game's analytics events; headless they are only logged.</summary>
    public static class BI
    {
        public static Dictionary<string, object> GetDataObject()
        {
            return new Dictionary<string, object>();
        }

        public static void Event(string name)
        {
            Event(name, GetDataObject());
        }

        public static void Event(string name, Dictionary<string, object> data)
        {
            // string.Join prints each entry as a KeyValuePair, so item=sword shows as "BI
            // PurchasedWithCurrency [item, sword]".
            Debug.Log("BI " + name + " " + string.Join(", ", data));
        }

        public static void Error(string error)
        {
            Debug.Log("BI error " + error);
        }
    }
}
