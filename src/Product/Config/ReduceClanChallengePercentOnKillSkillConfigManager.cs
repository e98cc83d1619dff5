/*
 * Configures the table for the clan challenge percent-on-kill skill, keyed by integer level. It
 * supplies the config type name, the remote config key and key column 0, and it turns each key's
 * text into an int.
 */
using UnityEngine;
using Zaltarex.Config;

namespace Product.Config
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Reduce Clan Challenge Percent On Kill Skill Config")]
    public class ReduceClanChallengePercentOnKillSkillConfigManager : SingleKeyConfigManager<ReduceClanChallengePercentOnKillSkillConfigManager, int, ReduceClanChallengePercentOnKillSkillConfigAttribute, ReduceClanChallengePercentOnKillSkillConfig>
    {
        protected override int PrimaryKeyColumnIndex { get { return 0; } }
        protected override string ConfigTypeName { get { return "Reduce Clan Challenge Percent On Kill Skill";} }
        protected override string RemoteConfigKey { get { return "reduce_clan_challenge_percent_on_kill_skill"; }}

        protected override int ParsePrimaryKey(string stringKey)
        {
            // int.Parse turns "6" into 6 and throws on empty or non-numeric text.
            return int.Parse(stringKey);
        }
    }
}
