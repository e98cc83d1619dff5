using SmartLocalization;

namespace Zaltarex.Locale
{
    /// <summary>
    /// Translates text ids into the language the player selected.
    /// </summary>
    public class LocalizationManager : ScriptableSingleton<LocalizationManager>
    {
        /// <summary>Null for an unknown id: callers fall back to their English text.</summary>
        public string TranslateToSelectedLanguage(string id)
        {
            return LanguageManager.Instance.GetTextValue(id);
        }
    }
}
