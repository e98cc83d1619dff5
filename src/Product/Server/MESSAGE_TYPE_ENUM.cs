/*
 * Clan message kinds: NONE is 0, PLAYER_MESSAGE is 1, and the rest run from 2 to 7 by position.
 */
namespace Product.Server
{
    public enum MESSAGE_TYPE_ENUM
    {
        NONE = 0,
        PLAYER_MESSAGE = 1,
        NEW_PLAYER_JOINED,
        PLAYER_LEFT_CLAN,
        PLAYER_KICKED_FROM_CLAN,
        PLAYER_PROMOTED,
        PLAYER_DEMOTED,
        CLAN_GIFT
    };
}
