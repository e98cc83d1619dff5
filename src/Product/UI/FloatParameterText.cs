using System.Globalization;
using UnityEngine;

namespace Product.UI
{
    /// <summary>Shows a value as a whole number, a decimal or a percentage.</summary>
    public static class FloatParameterText
    {
        /// <summary>showSign puts a + before a positive value, as in a bonus description.</summary>
        public static string GetFloatText(float value, DisplayValueType valueType, bool showSign = false)
        {
            string text;
            switch (valueType)
            {
                case DisplayValueType.Int:
                    text = Mathf.RoundToInt(value).ToString(CultureInfo.InvariantCulture);
                    break;
                case DisplayValueType.Percent:
                    text = (value * 100f).ToString("0.#", CultureInfo.InvariantCulture) + "%";
                    break;
                default:
                    text = value.ToString("0.##", CultureInfo.InvariantCulture);
                    break;
            }
            return showSign && value > 0 ? "+" + text : text;
        }
    }
}
