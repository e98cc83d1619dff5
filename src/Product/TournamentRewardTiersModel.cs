using System;

namespace Product
{
    /// <summary>
    /// The tournament's reward tiers, by leaderboard position.
    /// </summary>
    public class TournamentRewardTiersModel
    {
        /// <summary>
        /// The rewards of one range of leaderboard positions.
        /// </summary>
        [Serializable]
        public class TournamentRewardTier
        {
        }
    }
}
