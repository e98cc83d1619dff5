using System;
using System.Collections.Generic;
using System.IO;
using Zaltarex.Collections;

namespace Zaltarex.Config
{
    /// <summary>
    /// A balance table of rows by a primary key. The table is CSV with a header row of column names: the
    /// remote config's string under RemoteConfigKey when it has one, else the table shipped with the game
    /// (config/ConfigTypeName.csv). It is read at first use and again when the remote config changes.
    /// </summary>
    public abstract class SingleKeyConfigManager<TSelf, TKey, TAttr, TConfig> : ScriptableSingleton<TSelf>, IConfigurable
        where TSelf : SingleKeyConfigManager<TSelf, TKey, TAttr, TConfig>
        where TConfig : IConfig<TKey>, new()
    {
        private Dictionary<TKey, TConfig> configs;

        protected abstract int PrimaryKeyColumnIndex { get; }
        protected abstract string ConfigTypeName { get; }
        protected abstract string RemoteConfigKey { get; }

        protected abstract TKey ParsePrimaryKey(string stringKey);

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            RemoteConfigManager.Register(this);
        }

        public void Init(Dictionary<string, object> config)
        {
            configs = null;
        }

        public void Reconfigure(Dictionary<string, object> config)
        {
            configs = null;
        }

        /// <summary>The row of key, or null when the table has none (past its last row).</summary>
        public static TConfig GetConfig(TKey key)
        {
            TConfig config;
            return Instance.Configs.TryGetValue(key, out config) ? config : default(TConfig);
        }

        /// <summary>Every row of the table, in no set order.</summary>
        protected IEnumerable<TConfig> AllConfigs
        {
            get { return Configs.Values; }
        }

        private Dictionary<TKey, TConfig> Configs
        {
            get
            {
                if (configs == null)
                    configs = Parse(RemoteConfigManager.Config.GetString(RemoteConfigKey)
                        ?? File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "config", ConfigTypeName + ".csv")));
                return configs;
            }
        }

        private Dictionary<TKey, TConfig> Parse(string csv)
        {
            string[] lines = csv.Replace("\r", "").Split('\n', StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, int> columns = new Dictionary<string, int>();
            string[] header = lines[0].Split(',');
            for (int i = 0; i < header.Length; i++)
                columns[header[i].Trim()] = i;
            Dictionary<TKey, TConfig> table = new Dictionary<TKey, TConfig>();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = Array.ConvertAll(lines[i].Split(','), cell => cell.Trim());
                TKey key = ParsePrimaryKey(cells[PrimaryKeyColumnIndex]);
                TConfig config = new TConfig();
                config.Configure(key, new CSVConfig(columns, cells));
                table[key] = config;
            }
            return table;
        }
    }
}
