using Zaltarex.Config;

namespace Product.Config
{
    /// <summary>
    /// Values for one level of this skill, on top of the shared cost and tier.
    /// </summary>
    public class ReduceClanChallengePercentOnKillSkillConfig : GardenSkillConfigBase
    {
        public float clanChallengePercentBeforeKill;

        public override void Configure(int level, CSVConfig config)
        {
            base.Configure(level, config);

            clanChallengePercentBeforeKill = config.GetFloat(ReduceClanChallengePercentOnKillSkillConfigAttribute.ClanChallengePercentBeforeKill);
        }
    }
}
