using System;

namespace Product.Server
{
    /// <summary>
    /// A clan as the server sends it.
    /// </summary>
    [Serializable]
    public class ClanParams
    {
        public string clanId;
        public string clanCode;
        /// <summary>
        /// Unix seconds.
        /// </summary>
        public int creationTime;
        public ClanMinigameParams clanMinigameParams;
        public ChallengeUserParams[] challengeUsersParams;
    }
}
