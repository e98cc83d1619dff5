/*
 * Defines the skill table for the stage after prestige, keyed by integer level, plus its per-level
 * record. Column 0 is parsed into the int key. Each record fills level, cost and tier through the
 * base class, then reads one float value.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Increase Stage After Prestige Skill Config")]
    public class IncreaseStageAfterPrestigeSkillConfigManager : SingleKeyConfigManager<IncreaseStageAfterPrestigeSkillConfigManager, int, IncreaseStageAfterPrestigeSkillConfigAttribute, IncreaseStageAfterPrestigeSkillConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Increase Stage After Prestige Skill";} }
        protected override string RemoteConfigKey { get { return "increase_stage_after_prestige_skill"; }}

        protected override int ParsePrimaryKey(string stringKey)
        {
            // Empty or non-numeric key text makes int.Parse throw, while "4" gives 4.
            return int.Parse(stringKey);
        }
    }
    
    public class IncreaseStageAfterPrestigeSkillConfig : GardenSkillConfigBase
    {
        public float stageAfterPrestige;

        public override void Configure(int level, CSVConfig config)
        {
            base.Configure(level, config);
    
            // The value comes from the HigherPrestigeStage column and is kept as a float, so a
            // cell of 5 is stored as 5.0f.
            stageAfterPrestige = config.GetFloat(IncreaseStageAfterPrestigeSkillConfigAttribute.HigherPrestigeStage);
        }
    }
}
