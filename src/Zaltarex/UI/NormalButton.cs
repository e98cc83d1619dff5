using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// A button: a press calls OnClick.
    /// </summary>
    public class NormalButton : MonoBehaviour
    {
        public virtual void OnClick()
        {
        }
    }
}
