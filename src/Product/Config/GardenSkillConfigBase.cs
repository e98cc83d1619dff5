/*
 * Holds the fields shared by the garden skill level records. The level comes from the row key
 * passed in, not from a column, while cost and tier are read as integers.
 */
using Zaltarex.Config;

namespace Product.Config
{
    public class GardenSkillConfigBase : IConfig<int>
    {
        public int level;
        public int cost;
        public int tier;

        public virtual void Configure(int level, CSVConfig config)
        {
            this.level = level;
            cost = config.GetInt(GardenSkillConfigAttribute.Cost);
            tier = config.GetInt(GardenSkillConfigAttribute.Tier);
        }
    }
}
