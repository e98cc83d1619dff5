namespace Product.Server
{
    /// <summary>
    /// Kinds of clan chat message.
    /// </summary>
    public enum MESSAGE_TYPE_ENUM
    {
        /// <summary>
        /// Tied to ServerErrorEnum.Success so that "no message" and "success" share the value zero.
        /// </summary>
        NONE = (int)Server.ServerErrorEnum.Success,
        PLAYER_MESSAGE = 1,
        NEW_PLAYER_JOINED,
        PLAYER_LEFT_CLAN,
        PLAYER_KICKED_FROM_CLAN,
        PLAYER_PROMOTED,
        PLAYER_DEMOTED,
        CLAN_GIFT
    };
}
