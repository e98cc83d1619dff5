/*
 * Reply data for a clan challenge leaderboard request, carrying clan minigame parameters and user
 * entries alongside the inherited error fields.
 */
using UnityEngine;
using Product.Utils;

namespace Product.Server
{
    public class GetClanChallengeLeaderboardCallbackParameters : ParamsBase
    {
        public ClanMinigameParams clanMinigameParams;
        public ChallengeUserParams[] users;

        /// <summary>
        /// With no arguments this is a Success reply with empty error text, and both data fields
        /// start null.
        /// </summary>
        public GetClanChallengeLeaderboardCallbackParameters(ServerErrorEnum pServerError = ServerErrorEnum.Success, string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
}
