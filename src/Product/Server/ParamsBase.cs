using UnityEngine;
using Product.Utils;

namespace Product.Server
{
    public class ContributeToClanChallengeCallbackparameters : ParamsBase
    {
        public ClanMinigameParams clanMinigameParams;
        public long nextContributeTime;


        /// <summary>
        /// With no arguments this reply reports success: Success and an empty error message.
        /// </summary>
        public ContributeToClanChallengeCallbackparameters(ServerErrorEnum pServerError = ServerErrorEnum.Success, string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }

    public class GetClanChallengeLeaderboardCallbackParameters : ParamsBase
    {
        public ClanMinigameParams clanMinigameParams;
        public ChallengeUserParams[] users;

        /// <summary>
        /// Same success defaults as the contribution reply; users stays null until assigned.
        /// </summary>
        public GetClanChallengeLeaderboardCallbackParameters(ServerErrorEnum pServerError = ServerErrorEnum.Success, string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
}
