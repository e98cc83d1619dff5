// Stand-in for Fabric Answers (analytics): records the events, sends nothing.
using System.Collections.Generic;

namespace Fabric.Answers
{
    public static class Answers
    {
        public static readonly List<KeyValuePair<string, Dictionary<string, object>>> RecordedEvents
            = new List<KeyValuePair<string, Dictionary<string, object>>>();

        /// <summary>
        /// Only records the event here; Fabric Answers sends it.
        /// </summary>
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
            => RecordedEvents.Add(new KeyValuePair<string, Dictionary<string, object>>(eventName, customAttributes));
    }
}
