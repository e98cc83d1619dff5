// Stand-in for Smart Localization (a localization library): LanguageManager serves the texts of the loaded language.
// The language files are not here: SetTextValue (the stand-in's own) puts a text under its key.
using System.Collections.Generic;

namespace SmartLocalization
{
    public class LanguageManager
    {
        public static LanguageManager Instance { get; } = new LanguageManager();

        readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        // Null for an unknown key.
        public string GetTextValue(string key)
        {
            texts.TryGetValue(key, out string text);
            return text;
        }

        public void SetTextValue(string key, string text) => texts[key] = text;
    }
}
