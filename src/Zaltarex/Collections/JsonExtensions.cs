/*
 * Turns JSON text into plain objects with System.Text.Json and reads values out of the result.
 * DictionaryFromJson converts the whole tree recursively through FromElement. The lookups all go
 * through Get, which tolerates a null dictionary, so chained calls on missing entries yield null
 * or the default instead of throwing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace Zaltarex.Collections
{
    /// <summary>
    /// Parsed JSON as dictionaries (in the document's key order), lists, strings, numbers (double) and
    /// bools, with lookups that answer null or the default for what is missing.
    /// </summary>
    public static class JsonExtensions
    {
        /// <summary>The object in json, or null when json is null or empty.</summary>
        public static Dictionary<string, object> DictionaryFromJson(this string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            // Parse throws JsonException on malformed text. A root that is an array or a plain
            // value gives null through the as cast. The document is disposed only after every
            // value has been copied into plain objects.
            using (JsonDocument document = JsonDocument.Parse(json))
                return FromElement(document.RootElement) as Dictionary<string, object>;
        }

        private static object FromElement(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                        dictionary[property.Name] = FromElement(property.Value);
                    return dictionary;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                        list.Add(FromElement(item));
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    // Every number becomes a double, so integers beyond 2^53 lose precision.
                    return element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    // JSON null is stored as null, which the lookups cannot tell apart from a
                    // missing key.
                    return null;
            }
        }

        private static object Get(Dictionary<string, object> json, string key)
        {
            object value;
            return json != null && json.TryGetValue(key, out value) ? value : null;
        }

        public static Dictionary<string, object> GetDictionary(this Dictionary<string, object> json, string key)
        {
            return Get(json, key) as Dictionary<string, object>;
        }

        public static Dictionary<string, object> GetDictionaryAtPath(this Dictionary<string, object> json, params string[] path)
        {
            // With path "a", "b" and no "a", the first step gives null, then GetDictionary on null
            // gives null again, so the whole path answers null.
            foreach (string key in path)
                json = json.GetDictionary(key);
            return json;
        }

        public static List<object> GetList(this Dictionary<string, object> json, string key)
        {
            return Get(json, key) as List<object>;
        }

        public static string GetString(this Dictionary<string, object> json, string key)
        {
            return Get(json, key) as string;
        }

        public static int GetIntFromJson(this Dictionary<string, object> json, string key, int defaultValue = 0)
        {
            // Truncates toward zero: 2.9 gives 2 and -2.9 gives -2. The value passes through
            // float, so ints above 2^24 may come back changed.
            return (int)GetFloatFromJson(json, key, defaultValue);
        }

        /// <summary>A number, or a string holding one.</summary>
        public static float GetFloatFromJson(this Dictionary<string, object> json, string key, float defaultValue = 0f)
        {
            object value = Get(json, key);
            if (value is double)
                return (float)(double)value;
            float parsed;
            // A string such as "1.5" parses with the invariant culture; anything else, including a
            // bool or a missing key, gives defaultValue.
            return value is string && float.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed) ? parsed : defaultValue;
        }

        public static bool GetBool(this Dictionary<string, object> json, string key)
        {
            // Only a real JSON true counts; a string "true" or a number gives false.
            return Get(json, key) as bool? ?? false;
        }
    }
}
