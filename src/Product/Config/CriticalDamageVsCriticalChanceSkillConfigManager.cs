/*
 * Defines a garden skill table keyed by an integer level, plus the per-level record it fills. The
 * manager turns the text in column 0 into an int key. Each record gets its level, cost and tier
 * from the shared base, then reads its critical damage and critical chance columns as floats.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Critical Damage Vs Critical Chance Skill Config")]
    public class CriticalDamageVsCriticalChanceSkillConfigManager : SingleKeyConfigManager<CriticalDamageVsCriticalChanceSkillConfigManager, int, CriticalDamageVsCriticalChanceSkillConfigAttribute, CriticalDamageVsCriticalChanceSkillConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Critical Damage Vs Critical Chance Skill";} }
        protected override string RemoteConfigKey { get { return "critical_damage_vs_critical_chance_skill"; }}

        protected override int ParsePrimaryKey(string stringKey)
        {
            // int.Parse throws on empty or non-numeric text, so "3" becomes key 3, but "" or "3a"
            // stops with a FormatException.
            return int.Parse(stringKey);
        }
    }
    
    public class CriticalDamageVsCriticalChanceSkillConfig : GardenSkillConfigBase
    {
        public float criticalDamage;
        public float criticalChance;

        public override void Configure(int level, CSVConfig config)
        {
            // The base call comes first so that level, cost and tier are set; without it they
            // would stay at zero.
            base.Configure(level, config);
    
            criticalDamage = config.GetFloat(CriticalDamageVsCriticalChanceSkillConfigAttribute.CriticalDamage);
            criticalChance = config.GetFloat(CriticalDamageVsCriticalChanceSkillConfigAttribute.CriticalChance);
        }
    }
}
