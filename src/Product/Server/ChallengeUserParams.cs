using System;

namespace Product.Server
{
    /// <summary>
    /// A clan member's part in the clan challenge as the server sends it.
    /// </summary>
    [Serializable]
    public class ChallengeUserParams
    {
    }
}
