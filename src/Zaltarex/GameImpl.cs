/*
 * Forwards a named game event with its data, as given, to BI.Event.
 */
using System.Collections.Generic;
using Zaltarex.Reporting;

namespace Zaltarex
{
    public static class GameImpl
    {
        /// <summary>Reports a game event to analytics.</summary>
        public static void LogGameEvent(string name, Dictionary<string, object> data)
        {
            // Nothing is added to or checked in the data, so callers must build the whole
            // dictionary themselves.
            BI.Event(name, data);
        }
    }
}
