using UnityEngine;
using Zaltarex.Locale;
using Zaltarex.UI;

namespace Zaltarex
{
    /// <summary>
    /// A text by its localization id, with its English text for when there is no translation.
    /// </summary>
    public class LocalizedTextModel : ScriptableObject, ITextModel
    {
        [SerializeField]
        private string id;
        [SerializeField]
        private string defaultText;

        public string DefaultText
        {
            get { return defaultText; }
        }

        public string GetTranslatedText()
        {
            return LocalizationManager.Instance.TranslateToSelectedLanguage(id) ?? defaultText;
        }

        public string GetText(int index = 0)
        {
            return GetTranslatedText();
        }
    }
}
