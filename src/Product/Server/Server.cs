/*
 * Result containers for server calls, plus one JSON-built record. Each callback class derives from
 * ParamsBase and only forwards an error code and message to its constructor, defaulting to Success
 * and empty text. Call-specific data sits in public fields that the constructors never touch, so
 * whoever creates a result must assign them after construction or readers see default values.
 * DailyGiftInfo is the exception: it takes no status pair and fills its fields straight from a
 * SimpleJSON node, and GetUserInfoCallbackParameters carries one as part of its payload.
 */
namespace Product.Server
{
    /// <summary>
    /// isNew and userToken stay false and null until the caller assigns them, because the
    /// constructor only passes the status pair to ParamsBase.
    /// </summary>
    public class SignInCallbackParameters : ParamsBase {
        public bool isNew;
        public string userToken;

        /// <summary>
        /// Both arguments are optional, so a bare new SignInCallbackParameters() describes a
        /// success with empty error text; a failure comes from passing a non-Success code and its
        /// message. Every constructor below follows this same pattern.
        /// </summary>
        public SignInCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage) {
        }
    }
    public class LinkAccountCallbackParameters : ParamsBase {
        public AccountLinkProvider provider;
        /// <summary>
        /// Typed as object, so the reader must cast the stored credential back to a concrete type;
        /// the compiler checks nothing about its shape.
        /// </summary>
        public object credentials;

        public LinkAccountCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    /// <summary>
    /// Carries no payload, like SetUserInfo, UpdateClanDetails, LeaveClan, Promote, Transfer,
    /// Demote, KickPlayerFromClan and SendGiftToClanPlayers below; only the status pair from
    /// ParamsBase tells the caller how the call went.
    /// </summary>
    public class DeletePlayerCallbackParameters : ParamsBase
    {
        public DeletePlayerCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class SetUserInfoCallbackParameters : ParamsBase
    {
        public SetUserInfoCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    /// <summary>
    /// Bundles two payloads from one call: the user info and the daily gift state, the latter being
    /// the JSON-built DailyGiftInfo defined below.
    /// </summary>
    public class GetUserInfoCallbackParameters : ParamsBase {
        public UserInfoParams userInfo;
        public DailyGiftInfo dailyGiftInfo;

        public GetUserInfoCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class CreateClanCallbackParams : ParamsBase {
        public ClanParams clanParams;

        public CreateClanCallbackParams(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class UpdateClanDetailsCallbackParams : ParamsBase
    {
        public UpdateClanDetailsCallbackParams(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class JoinClanCallbackParameters : ParamsBase {
        public string clanId;

        public JoinClanCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage) {
        }
    }
    public class LeaveClanCallbackParameters : ParamsBase {
        public LeaveClanCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class PromoteClanPlayerCallbackParameters : ParamsBase
    {
        public PromoteClanPlayerCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class TransferClanToMemberCallbackParameters : ParamsBase
    {
        public TransferClanToMemberCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class DemoteClanPlayerCallbackParameters : ParamsBase
    {
        public DemoteClanPlayerCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    /// <summary>
    /// Holds results as an array while GetClanMessagesCallbackParameters uses a List, so readers
    /// use Length here and Count there; either field is null if never assigned.
    /// </summary>
    public class SearchClansCallbackParameters : ParamsBase {
        public ClanParams[] clans;

        public SearchClansCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class SendMessageCallbackParameters : ParamsBase {
        public string messageId;

        public SendMessageCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class GetClanMessagesCallbackParameters : ParamsBase {
        public System.Collections.Generic.List<ClanMessageParams> messages;
        public GetClanMessagesCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class GetClanDetailsCallbackParameters : ParamsBase {
        public ClanParams clanParams;

        public GetClanDetailsCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class ContributeToClanChallengeCallbackParameters : ParamsBase {
        public ClanMinigameParams clanMinigameParams;
        /// <summary>
        /// Stored as long, whereas DailyGiftInfo.nextDayTime is an int, so comparing the two widens
        /// the int.
        /// </summary>
        public long nextContributeTime;

        public ContributeToClanChallengeCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class GetUserTokenCallbackParameters : ParamsBase {
        public string userToken;

        public GetUserTokenCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    /// <summary>
    /// Same shape as PayToUnlockPlayerChallengeCallbackParameters, each returning a
    /// ClanMinigameParams; being separate types, handlers can still tell the two results apart by
    /// type.
    /// </summary>
    public class PayToUnlockClanChallengeCallbackParameters : ParamsBase {
        public ClanMinigameParams clanMinigameParams;

        public PayToUnlockClanChallengeCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class PayToUnlockPlayerChallengeCallbackParameters : ParamsBase {
        public ClanMinigameParams clanMinigameParams;

        public PayToUnlockPlayerChallengeCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class GetClansLeaderboardCallbackParameters : ParamsBase {
        public ClanParams[] clans;

        public GetClansLeaderboardCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class KickPlayerFromClanCallbackParameters : ParamsBase
    {
        public KickPlayerFromClanCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class SendGiftToClanPlayersCallbackParameters : ParamsBase
    {
        public SendGiftToClanPlayersCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class ValidateIAPCallbackParameters : ParamsBase
    {
        public string transactionId;
        /// <summary>
        /// Holds both a single transactionId and an array of them; nothing here keeps the two
        /// consistent, so a reader must check which one was filled.
        /// </summary>
        public string[] transactionIds;

        public ValidateIAPCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class GetInventoryCallbackParameters : ParamsBase {
        /// <summary>
        /// Values are untyped objects keyed by string, so each entry must be cast by whoever reads
        /// the inventory.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> inventoryData;

        public GetInventoryCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class SaveInventoryCallbackParams : ParamsBase {
        /// <summary>
        /// Plain int that defaults to 0 until assigned, so a 0 here cannot be told apart from an
        /// unset value.
        /// </summary>
        public int lastModified;

        public SaveInventoryCallbackParams(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
    public class GetEventsDetailsCallbackParameters : ParamsBase {
        public System.Collections.Generic.List<EventParams> events;

        public GetEventsDetailsCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }

    /// <summary>
    /// Marked Serializable so serializers that honour the attribute, Unity's included, can persist
    /// or display its three public int fields.
    /// </summary>
    [System.Serializable]
    public class DailyGiftInfo
    {
        public int daysCount;
        public int lastClaimDay;
        /// <summary>
        /// Held as int, so a value beyond int range cannot be represented here.
        /// </summary>
        public int nextDayTime;

        /// <summary>
        /// Reads each field by exact key name through SimpleJSON's AsInt; renaming a key on either
        /// side breaks the mapping. Example: {"daysCount":3,"lastClaimDay":2,"nextDayTime":500}
        /// gives daysCount 3, lastClaimDay 2 and nextDayTime 500.
        /// </summary>
        public DailyGiftInfo(SimpleJSON.JSONNode dailyGiftJSON)
        {
            daysCount = dailyGiftJSON["daysCount"].AsInt;
            lastClaimDay = dailyGiftJSON["lastClaimDay"].AsInt;
            nextDayTime = dailyGiftJSON["nextDayTime"].AsInt;
        }
    }
}
