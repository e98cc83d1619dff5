/*
 * Defines the offline progression skill table keyed by integer level, plus its per-level record.
 * The manager parses column 0 into the int key. Each record fills level, cost and tier through the
 * shared base, then reads three floats: offline damage, offline gold and the maximum offline
 * stage.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offline Progression Skill Config")]
    public class OfflineProgressionSkillConfigManager : SingleKeyConfigManager<OfflineProgressionSkillConfigManager, int, OfflineProgressionSkillConfigAttribute, OfflineProgressionSkillConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Offline Progression Skill";} }
        protected override string RemoteConfigKey { get { return "offline_progression_skill"; }}

        protected override int ParsePrimaryKey(string stringKey)
        {
            // int.Parse maps "1" to 1 and throws a FormatException on empty or non-numeric text.
            return int.Parse(stringKey);
        }
    }
    
    public class OfflineProgressionSkillConfig : GardenSkillConfigBase
    {
        public float offlineDamage;
        public float offlineGold;
        public float maxOfflineStage;
        
        public override void Configure(int level, CSVConfig config)
        {
            // Runs first so that level, cost and tier are set before the three offline columns are
            // read.
            base.Configure(level, config);
    
            offlineDamage = config.GetFloat(OfflineProgressionSkillConfigAttribute.OfflineDamage);
            offlineGold = config.GetFloat(OfflineProgressionSkillConfigAttribute.OfflineGold);
            // The maximum offline stage is read from the OfflineMaxStage column as a float, not an
            // int.
            maxOfflineStage = config.GetFloat(OfflineProgressionSkillConfigAttribute.OfflineMaxStage);
        }
    }
}
