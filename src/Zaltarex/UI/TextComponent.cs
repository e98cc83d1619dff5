using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// A label: its text is the text of the Text graphic on its object.
    /// </summary>
    [RequireComponent(typeof(UnityEngine.UI.Text))]
    public class TextComponent : MonoBehaviour
    {
        public string Text
        {
            get { return GetComponent<UnityEngine.UI.Text>().text; }
            set { GetComponent<UnityEngine.UI.Text>().text = value; }
        }
    }
}
