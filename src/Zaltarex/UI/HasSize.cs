using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>An object's size, for the rectangle it covers on screen.</summary>
    public class HasSize : MonoBehaviour
    {
        [SerializeField]
        private Vector2 size;

        public Rect GetUIRect()
        {
            Vector3 position = transform.position;
            return new Rect(position.x - size.x / 2f, position.y - size.y / 2f, size.x, size.y);
        }
    }
}
