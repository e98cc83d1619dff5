// Stand-in for Fabric Crashlytics (crash reporting): records the keys and log lines, sends nothing.
using System.Collections.Generic;

namespace Fabric.Crashlytics
{
    public static class Crashlytics
    {
        public static readonly Dictionary<string, string> RecordedKeys = new Dictionary<string, string>();
        public static readonly List<string> RecordedLogs = new List<string>();

        public static void SetKeyValue(string key, string value) => RecordedKeys[key] = value;
        public static void Log(string message) => RecordedLogs.Add(message);
    }
}
