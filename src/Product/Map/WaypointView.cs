using UnityEngine;
using UnityEngine.UI;

namespace Product.Map
{
    /// <summary>
    /// One stage's dot on a map path, with the icon of what the stage holds.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class WaypointView : MonoBehaviour
    {
        [SerializeField]
        private int stageNumber;

        [SerializeField]
        private Image icon;

        public int StageNumber => stageNumber;

        public RectTransform rectTransform => (RectTransform)transform;

        public void SetIcon(Sprite sprite)
        {
            icon.sprite = sprite;
        }
    }
}
