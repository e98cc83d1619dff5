using UnityEngine;
using System;
using System.Collections.Generic;
using Zaltarex;
using Product;
using Zaltarex.UI;

namespace Product
{
    /// <summary>
    /// A game state value that Unity serializes.
    /// </summary>
    [Serializable]
    public enum TournamentState
    {
        None,
        NotLive,
        Live,
        Joined,
        Done,
    }

	public interface ILeaderboardPositionModel : IModel
    {
		TournamentPlayerModel GetPlayer();
		int GetPosition();
    }

    public interface ILeaderboardPositionsModel : IModel
    {
        /// <summary>
        /// Picks which positions to show: those up to maxPosition plus those near
        /// currentPlayerPosition. GetGapPosition marks where the list breaks between the two.
        /// </summary>
        List<int> GetPositions(int maxPosition, int currentPlayerPosition);
        int GetLeaderboardMaxSize();
        int GetPlayersAbove();
        int GetPlayersUnder();
        int GetGapPosition();
    }

    /// <summary>
    /// View model that represents a tournament reward setup, based on a competition's leaderboard position.
    /// </summary>
    public interface ITournamentRewardModel : ITextModel, IModel
    {
        /// <summary>
        /// When false, this reward entry is left out of the display.
        /// </summary>
        bool ShouldBeDrawn();
    }

    /// <summary>
    /// View model that represents a group of reward configurations, that can be applied to one (and only one) competition position.
    /// </summary>
    public interface ITournamentRewardTierModel : ITextModel, IModel
    {
        TournamentRewardTiersModel.TournamentRewardTier RewardTier { get; }
        IRewardModel[] GetRewards();
    }
}
