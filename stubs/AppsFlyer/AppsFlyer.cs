// Stand-in for the AppsFlyer SDK (install attribution, global namespace): records events, sends nothing.
// No attribution ever arrives.
using System.Collections.Generic;

public static class AppsFlyer
{
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> RecordedEvents
        = new List<KeyValuePair<string, Dictionary<string, string>>>();

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues = null)
        => RecordedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues));
}

public static class AppsFlyerTrackerCallbacks
{
    public static string mediaSource = null;
    public static string campaign = null;
}
