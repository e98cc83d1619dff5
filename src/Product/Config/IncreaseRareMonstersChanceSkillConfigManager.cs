/*
 * Defines the rare monsters chance skill table keyed by integer level, plus its per-level record.
 * Column 0 is parsed into the int key. Each record takes level, cost and tier from the shared
 * base, then reads two float chances, one for refill-mana monsters and one for skip-stages
 * monsters.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Increase Rare Monsters Chance Skill Config")]
    public class IncreaseRareMonstersChanceSkillConfigManager : SingleKeyConfigManager<IncreaseRareMonstersChanceSkillConfigManager, int, IncreaseRareMonstersChanceSkillConfigAttribute, IncreaseRareMonstersChanceSkillConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Increase Rare Monsters Chance Skill";} }
        protected override string RemoteConfigKey { get { return "increase_rare_monsters_chance_skill"; }}

        protected override int ParsePrimaryKey(string stringKey)
        {
            // int.Parse turns "2" into 2 and throws a FormatException on empty or non-numeric
            // text, so a malformed key column halts parsing.
            return int.Parse(stringKey);
        }
    }
    
    public class IncreaseRareMonstersChanceSkillConfig : GardenSkillConfigBase
    {
        public float refillManaMonsterChance;
        public float skipStagesMonsterChance;

        public override void Configure(int level, CSVConfig config)
        {
            // Must run before the chance columns are read, so that level, cost and tier are filled
            // for this row.
            base.Configure(level, config);
    
            refillManaMonsterChance = config.GetFloat(IncreaseRareMonstersChanceSkillConfigAttribute.RefillManaMonsterChance);
            skipStagesMonsterChance = config.GetFloat(IncreaseRareMonstersChanceSkillConfigAttribute.SkipStagesMonsterChance);
        }
    }
}
