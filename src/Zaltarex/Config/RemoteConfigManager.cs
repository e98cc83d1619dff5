using System;
using System.Collections.Generic;
using Zaltarex.Collections;

namespace Zaltarex.Config
{
    /// <summary>
    /// The remote config: a JSON object that the server sends and the saved state keeps
    /// (GameState.SavedJsonConfig). Registered features are configured from it now and again on each update.
    /// </summary>
    public static class RemoteConfigManager
    {
        private static Action<Dictionary<string, object>> reconfigure;

        public static Dictionary<string, object> Config
        {
            get { return GameState.Instance.SavedJsonConfig.DictionaryFromJson(); }
        }

        public static void Register(IConfigurable configurable)
        {
            reconfigure += configurable.Reconfigure;
            configurable.Init(Config);
        }

        /// <summary>Takes a new remote config, keeps it in the saved state and reconfigures the registered features.</summary>
        public static void UpdateConfig(string json)
        {
            GameState.Instance.SavedJsonConfig = json;
            GameStateManager.Save();
            if (reconfigure != null)
                reconfigure(Config);
        }
    }
}
