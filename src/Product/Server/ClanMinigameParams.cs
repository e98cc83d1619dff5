using System;

namespace Product.Server
{
    /// <summary>
    /// The state of a clan's challenge minigame as the server sends it.
    /// </summary>
    [Serializable]
    public class ClanMinigameParams
    {
    }
}
