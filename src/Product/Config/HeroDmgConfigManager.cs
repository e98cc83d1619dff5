using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    /// <summary>
    /// The hero levels that multiply a hero's damage, one row per level with the multiplier reaching it
    /// gives; the multipliers of the levels reached add up by multiplying.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Hero Dmg Config")]
    public class HeroDmgConfigManager : SingleKeyConfigManager<HeroDmgConfigManager, int, DmgConfigAttribute, HeroDmgConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Hero Dmg"; } }
        protected override string RemoteConfigKey { get { return "hero_dmg"; } }

        protected override int ParsePrimaryKey(string stringKey)
        {
            return int.Parse(stringKey);
        }

        /// <summary>
        /// The product of the multipliers of the levels up to level; 1 before the first.
        /// </summary>
        public float GetAccumulatedDmgMultiplierForLevel(int level)
        {
            float multiplier = 1f;
            foreach (HeroDmgConfig config in AllConfigs)
                if (config.level <= level)
                    multiplier *= config.multiplier;
            return multiplier;
        }

        /// <summary>
        /// The first multiplier level above level; int.MaxValue past the last.
        /// </summary>
        public int GetNextLevelDmgMultiplierForLevel(int level)
        {
            int next = int.MaxValue;
            foreach (HeroDmgConfig config in AllConfigs)
                if (config.level > level && config.level < next)
                    next = config.level;
            return next;
        }

        /// <summary>
        /// The last multiplier level reached at level; 0 before the first.
        /// </summary>
        public int GetCurrentLevelDmgMultiplierForLevel(int level)
        {
            int current = 0;
            foreach (HeroDmgConfig config in AllConfigs)
                if (config.level <= level && config.level > current)
                    current = config.level;
            return current;
        }
    }

    public class HeroDmgConfig : IConfig<int>
    {
        public int level;
        public float multiplier;

        public void Configure(int level, CSVConfig config)
        {
            this.level = level;
            multiplier = config.GetFloat(DmgConfigAttribute.Multiplier);
        }
    }
}
