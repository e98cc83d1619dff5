/*
 * Moves a UI element vertically by setting its anchored Y and keeping X.
 */
using UnityEngine;

namespace Zaltarex.UI
{
    public static class UIUtils
    {
        public static void SetY(RectTransform rectTransform, float y)
        {
            rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, y);
        }
    }
}
