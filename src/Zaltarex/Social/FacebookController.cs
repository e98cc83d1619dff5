using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Social
{
    /// <summary>The game's Facebook app events; headless they are only logged.</summary>
    public static class FacebookController
    {
        public static void LogEvent(string name, float? value = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log("Facebook event " + name + " " + value);
        }
    }
}
