using UnityEngine;

namespace Zaltarex.Utils
{
    public static class ColorUtils
    {
        /// <summary>The colour as "RRGGBB", as in a rich-text colour tag.</summary>
        public static string ToHex(Color color)
        {
            Color32 c = color;
            return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2");
        }
    }
}
