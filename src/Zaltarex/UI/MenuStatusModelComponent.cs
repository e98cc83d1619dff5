using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// The state of a menu that can be minimized.
    /// </summary>
    public class MenuStatusModelComponent : MonoBehaviour
    {
        public bool IsMinimized { get; set; }
    }
}
