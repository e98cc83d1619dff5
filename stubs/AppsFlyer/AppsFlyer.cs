// Stand-in for the AppsFlyer SDK (install attribution, global namespace): records events, sends nothing.
// Started, it answers the install's conversion data once, at once: none, an organic install.
using System;
using System.Collections.Generic;

public static class AppsFlyer
{
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> RecordedEvents
        = new List<KeyValuePair<string, Dictionary<string, string>>>();

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues = null)
        => RecordedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues));

    public static void init(string devKey, Action<Dictionary<string, string>> conversionDataCallback)
        => conversionDataCallback(new Dictionary<string, string>());
}
