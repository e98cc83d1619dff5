/*
 * Defines the Goop auto attack skill table keyed by integer level, plus its per-level record. The
 * manager parses column 0 into the int key. Each record fills level, cost and tier through the
 * shared base, then reads a charge rate and an auto-fill chance as floats.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Auto Attack Skill Config")]
    public class GoopAutoAttackSkillConfigManager : SingleKeyConfigManager<GoopAutoAttackSkillConfigManager, int, GoopAutoAttackSkillConfigAttribute, GoopAutoAttackSkillConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Goop Auto Attack Skill";} }
        protected override string RemoteConfigKey { get { return "goop_auto_attack_skill"; }}

        protected override int ParsePrimaryKey(string stringKey)
        {
            // A key such as "7" parses to 7; empty or non-numeric text makes int.Parse throw.
            return int.Parse(stringKey);
        }
    }
    
    public class GoopAutoAttackSkillConfig : GardenSkillConfigBase
    {
        public float goopAttackChargeRate;
        public float autoFillGoopChargeChance;

        public override void Configure(int level, CSVConfig config)
        {
            // Base first: it stores the level and reads cost and tier before the skill-specific
            // columns are read.
            base.Configure(level, config);
    
            goopAttackChargeRate = config.GetFloat(GoopAutoAttackSkillConfigAttribute.GoopAttackChargeRate);
            autoFillGoopChargeChance = config.GetFloat(GoopAutoAttackSkillConfigAttribute.AutoFillGoopChargeChance);
        }
    }
}
