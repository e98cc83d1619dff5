using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.Server
{
    /// <summary>
    /// Editor-configured replacement for the live backend: each call builds its reply from the
    /// error option picked in the inspector for that call. It then answers after
    /// serverResponseDelay seconds, or at once for the error options listed in that method.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Server/MockServerAPI")]
    public class MockServerAPI : ScriptableSingleton<MockServerAPI>, iServerAPI
    {
        /// <summary>
        /// Holds no game state. It is only written by the "Get Time Now" context menu, so the
        /// current Unix time can be read in the inspector when filling in time fields such as
        /// serverBackTime.
        /// </summary>
        [SerializeField] protected int timeNow;
        /// <summary>
        /// Read-only in the inspector because only SignIn writes it, with a fresh GUID on each
        /// successful sign-in. GetUserToken returns whatever value is stored here at the moment it
        /// is called.
        /// </summary>
        [SerializeField, ReadOnly] private string userToken;

        /// <summary>
        /// Seconds between a request and its callback for every delayed reply. The lower bound is
        /// above zero, so a delayed reply always goes through the coroutine helper and never
        /// reaches the caller in the same call.
        /// </summary>
        [Range(0.0001f, 600.0f)] [SerializeField]
        private float serverResponseDelay;

        /// <summary>
        /// Sent as serverBackTime with every ServerDown reply except UpdateClanDetails, which has
        /// its own value.
        /// </summary>
        [Header("Server Is Down")] [SerializeField]
        private long serverBackTime;

        /// <summary>
        /// Serialized so the sign-in state can be preset or checked in the inspector. SignIn and
        /// SignOut change it only when their delayed step runs.
        /// </summary>
        [Header("IsUserSignedIn")] [SerializeField]
        private bool isUserSignedIn;

        [Header("SignIn")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood")]
        private ServerErrorEnum errorType_SignIn;

        [Header("GetServerUserId")] [SerializeField]
        private string serverUserId;

        [Header("SetUserInfo")]
        [SerializeField, Tooltip("Options: NotSignedIn, GeneralError, AllIsGood")]
        private ServerErrorEnum errorType_SetUserInfo;

        [Header("GetUserInfo")]
        [SerializeField, Tooltip("Options: NotSignedIn, GeneralError, AllIsGood, VerificationError, ServerDown")]
        private ServerErrorEnum errorType_GetUserInfo;

        /// <summary>
        /// Not read by GetUserInfo, so a successful GetUserInfo reply carries only the error type.
        /// </summary>
        [SerializeField] private UserInfoParams userInfoParams_GetUserInfo;

        [Header("GetUserToken")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood")]
        private ServerErrorEnum errorType_GetUserToken;

        [Header("CreateClan")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, AlreadyAssociatedToClan, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_CreateClan;

        [SerializeField] private string clanId_CreateClan;
        [SerializeField] private string clanCode_CreateClan;

        [Header("UpdateClanDetails")]
        [SerializeField, Tooltip("Options: NotSignedIn, GeneralError, AllIsGood, NotConnectedToClan, PermissionError, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_UpdateClanDetails;
        /// <summary>
        /// Used only for ServerDown replies from UpdateClanDetails, so that call can report a
        /// different back time than the shared serverBackTime.
        /// </summary>
        [SerializeField] private long serverBackTime_UpdateClanDetails;

        [Header("SearchClans")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_SearchClans;

        /// <summary>
        /// Returned by reference as the SearchClans result, so the receiver gets the inspector's
        /// array itself.
        /// </summary>
        [SerializeField] private ClanParams[] clansParams;

        [Header("JoinClan")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, VerificationError, StageToLowToJoinClan, ClanNotFound, MaxUsersReached, ServerDown, UserIsOwner, VersionTooLow")]
        private ServerErrorEnum errorType_JoinClan;

        [Header("LeaveClan")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound, UserIsOwner")]
        private ServerErrorEnum errorType_LeaveClan;

        [Header("PromoteClanPlayer")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, PermissionError, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound")]
        private ServerErrorEnum errorType_PromoteClanPlayer;

        [Header("DemoteClanPlayer")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, PermissionError, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound")]
        private ServerErrorEnum errorType_DemoteClanPlayer;

        [Header("SendMessageToClan")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan")]
        private ServerErrorEnum errorType_SendMessageToClan;

        [SerializeField] private string messageId_SendMessageToClan;
        /// <summary>
        /// Seconds before a message is delivered to gotMessageCallback. It is separate from
        /// serverResponseDelay, so the echo of a sent message can arrive before or after the send
        /// reply, whichever delay is shorter.
        /// </summary>
        [SerializeField] private float receivingMessageDelay;

        [SerializeField, Header("ReceiveNewMessage")]
        private ClanMessageParams newClanMessageParams;
        /// <summary>
        /// Not serialized. It holds only the handler last passed to SetMessagesCallback, and every
        /// message delivery goes to that single handler.
        /// </summary>
        private GotMessageCallback gotMessageCallback;

        [Header("GetClanMessages")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn")]
        private ServerErrorEnum errorType_GetClanMessages;

        [SerializeField] private ClanMessageParams[] clanMessages;

        [Header("GetClanDetailsById")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, ClanNotFound, VerificationError, VersionTooLow, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_GetClanDetailsById;

        [SerializeField] private ClanParams clanParams_GetClanDetailsById;

        [Header("GetClanDetailsByCode")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, ClanNotFound, VerificationError, VersionTooLow, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_GetClanDetailsByCode;

        [SerializeField] private ClanParams clanParams_GetClanDetailsByCode;

        [Header("ContributeToClanChallenge")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn, ChallengeIsLocked, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_ContributeToClanChallenge;

        [SerializeField] private ClanMinigameParams clanMinigameParams_ContributeToClanChallenge;
        /// <summary>
        /// Sent only with a ChallengeIsLocked reply, as the time when a contribution is next
        /// allowed.
        /// </summary>
        [SerializeField] private int nextContributeTime_ContributeToClanChallenge;

        [Header("PayToUnlockClanChallenge")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn, ChallengeDidNotReach, ClanNotOwner, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_PayToUnlockClanChallenge;

        [SerializeField] private ClanMinigameParams clanMinigameParams_PayToUnlockClanChallenge;

        [Header("PayToUnlockPlayerChallenge")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn, ChallengeIsAlreadyOpen, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_PayToUnlockPlayerChallenge;

        [Header("GetClanChallengeLeaderboard")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_GetClanChallengeLeaderboard;

        [SerializeField] private ClanMinigameParams clanMinigameParams_GetClanChallengeLeaderboard;
        [SerializeField] private ChallengeUserParams[] challengeUsersParams_GetClanChallengeLeaderboard;

        [Header("GetClansLeaderboard")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotSignedIn, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_GetClansLeaderboard;

        [SerializeField] private ClanParams[] clansParams_GetClansLeaderboard;

        [Header("KickPlayerFromClan")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn, ClanNotOwner, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_KickPlayerFromClan;

        [Header("SendGiftToClanPlayers")]
        [SerializeField, Tooltip("Options: GeneralError, AllIsGood, NotConnectedToClan, NotSignedIn, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_SendGiftToClanPlayers;

        public void Initialize(string databaseUrl, string functionsUrl, string platformVersion)
        {

        }

        public bool IsUserSignedIn()
        {
            return isUserSignedIn;
        }

        /// <summary>
        /// The userId argument is not used. Only errorType_SignIn decides the outcome.
        /// </summary>
        public void SignIn(string userId, SignInCallback callback)
        {
            SignInCallbackParameters signInCallbackParameters =
                new SignInCallbackParameters(errorType_SignIn, String.Empty);
            // The sign-in state and token change only inside the delayed step. Until the callback
            // fires, IsUserSignedIn keeps its old value.
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                // Only AllIsGood signs the user in and issues a token. For any other option the
                // reply keeps the empty token from the constructor, and the state is left
                // unchanged.
                if (errorType_SignIn == ServerErrorEnum.AllIsGood)
                {
                    isUserSignedIn = true;
                    userToken = Guid.NewGuid().ToString();
                    signInCallbackParameters.userToken = userToken;
                }
                callback(signInCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// There is no callback. IsUserSignedIn goes on returning true until serverResponseDelay
        /// has passed.
        /// </summary>
        public void SignOut()
        {
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                isUserSignedIn = false;
            }, serverResponseDelay);
        }

        public string GetServerUserId()
        {
            return serverUserId;
        }

        public void SetUserInfo(UserInfoParams userInfoParams, SetUserInfoCallback setUserInfoCallback)
        {
            SetUserInfoCallbackParameters setUserInfoCallbackParameters =
                new SetUserInfoCallbackParameters(errorType_SetUserInfo, string.Empty);
            // NotSignedIn is answered at once, before this method returns, and every other option
            // after the delay. Callers must cope with both orders. The same split is repeated in
            // the methods below.
            if (errorType_SetUserInfo == ServerErrorEnum.NotSignedIn)
            {
                setUserInfoCallback(setUserInfoCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                setUserInfoCallback(setUserInfoCallbackParameters);
            }, serverResponseDelay);
        }

        public void GetUserInfo(GetUserInfoCallback getUserInfoCallback)
        {
            GetUserInfoCallbackParameters getUserInfoCallbackParameters =
                new GetUserInfoCallbackParameters(errorType_GetUserInfo, string.Empty);
            // The back time is set before the early-return check. It only matters for ServerDown,
            // which always takes the delayed path.
            if (errorType_GetUserInfo == ServerErrorEnum.ServerDown)
            {
                getUserInfoCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_GetUserInfo == ServerErrorEnum.NotSignedIn)
            {
                getUserInfoCallback(getUserInfoCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { getUserInfoCallback(getUserInfoCallbackParameters); }, serverResponseDelay);
        }

        public void GetUserToken(GetUserTokenCallback getUserTokenCallback)
        {
            GetUserTokenCallbackParameters getUserTokenCallbackParameters =
                new GetUserTokenCallbackParameters(errorType_GetUserToken, String.Empty);
            // Any other option leaves the token empty. There is no NotSignedIn option here, so
            // every reply is delayed.
            if (errorType_GetUserToken == ServerErrorEnum.AllIsGood)
            {
                getUserTokenCallbackParameters.userToken = userToken;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { getUserTokenCallback(getUserTokenCallbackParameters); }, serverResponseDelay);
        }

        /// <summary>
        /// useUserCountyCode is not read.
        /// </summary>
        public void CreateClan(ClanParams clanParams, bool useUserCountyCode, CreateClanCallback createClanCallback)
        {
            CreateClanCallbackParams createClanCallbackParameters =
                new CreateClanCallbackParams(errorType_CreateClan, string.Empty);
            // On success the caller's own ClanParams object is filled in and returned. After the
            // callback the caller's instance holds the configured id and code, the creation time,
            // an empty minigame state and an empty challenge-user list.
            if (errorType_CreateClan == ServerErrorEnum.AllIsGood)
            {
                clanParams.clanId = clanId_CreateClan;
                clanParams.clanCode = clanCode_CreateClan;
                // Unix seconds narrowed to int. This holds while the timestamp fits in int (up to
                // 2147483647).
                clanParams.creationTime = (int)TimeUtils.NowUnixTimestamp();
                clanParams.clanMinigameParams = new ClanMinigameParams();
                clanParams.challengeUsersParams = new ChallengeUserParams[] { };
                createClanCallbackParameters.clanParams = clanParams;
            }
            else if (errorType_CreateClan == ServerErrorEnum.ServerDown)
            {
                createClanCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_CreateClan == ServerErrorEnum.NotSignedIn)
            {
                createClanCallback(createClanCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                createClanCallback(createClanCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// updateMask and clanParams are not read. The reply carries only the error type and, for
        /// ServerDown, serverBackTime_UpdateClanDetails.
        /// </summary>
        public void UpdateClanDetails(ClanParams clanParams, int updateMask, UpdateClanDetailsCallback updateClanDetailsCallback)
        {
            UpdateClanDetailsCallbackParams updateClanDetailsCallbackParameters =
                new UpdateClanDetailsCallbackParams(errorType_UpdateClanDetails, string.Empty);
            if (errorType_UpdateClanDetails == ServerErrorEnum.ServerDown)
            {
                updateClanDetailsCallbackParameters.serverBackTime = serverBackTime_UpdateClanDetails;
            }
            if (errorType_UpdateClanDetails == ServerErrorEnum.NotSignedIn)
            {
                updateClanDetailsCallback(updateClanDetailsCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                updateClanDetailsCallback(updateClanDetailsCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// maxStage does not filter anything. A successful reply always carries the whole
        /// configured clansParams array.
        /// </summary>
        public void SearchClans(int maxStage, SearchClansCallback callback)
        {
            SearchClansCallbackParameters searchClansCallbackCallbackParameters =
                new SearchClansCallbackParameters(errorType_SearchClans, string.Empty);
            if (errorType_SearchClans == ServerErrorEnum.AllIsGood)
            {
                searchClansCallbackCallbackParameters.clans = clansParams;
            }
            else if (errorType_SearchClans == ServerErrorEnum.ServerDown)
            {
                searchClansCallbackCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_SearchClans == ServerErrorEnum.NotSignedIn)
            {
                callback(searchClansCallbackCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(searchClansCallbackCallbackParameters);
            }, serverResponseDelay);
        }

        public void JoinClan(string clanId, JoinClanCallback callback)
        {
            JoinClanCallbackParameters joinClanCallbackParameters =
                new JoinClanCallbackParameters(errorType_JoinClan, string.Empty);
            // Success echoes back the requested clanId, without checking it against any configured
            // clan.
            if (errorType_JoinClan == ServerErrorEnum.AllIsGood)
            {
                joinClanCallbackParameters.clanId = clanId;
            }
            else if (errorType_JoinClan == ServerErrorEnum.ServerDown)
            {
                joinClanCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_JoinClan == ServerErrorEnum.NotSignedIn)
            {
                callback(joinClanCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(joinClanCallbackParameters);
            }, serverResponseDelay);
        }

        public void LeaveClan(string clanId, LeaveClanCallback callback)
        {
            LeaveClanCallbackParameters leaveClanCallbackParameters =
                new LeaveClanCallbackParameters(errorType_LeaveClan, string.Empty);
            if (errorType_LeaveClan == ServerErrorEnum.ServerDown)
            {
                leaveClanCallbackParameters.serverBackTime = serverBackTime;
            }
            if (errorType_LeaveClan == ServerErrorEnum.NotSignedIn)
            {
                callback(leaveClanCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(leaveClanCallbackParameters); }, serverResponseDelay);
        }

        public void PromoteClanPlayer(string clanId, string promotedUserId, PromoteClanPlayerCallback callback)
        {
            PromoteClanPlayerCallbackParameters promoteClanPlayerCallbackParameters =
                new PromoteClanPlayerCallbackParameters(errorType_PromoteClanPlayer, string.Empty);
            if (errorType_PromoteClanPlayer == ServerErrorEnum.ServerDown)
            {
                promoteClanPlayerCallbackParameters.serverBackTime = serverBackTime;
            }
            if (errorType_PromoteClanPlayer == ServerErrorEnum.NotSignedIn)
            {
                callback(promoteClanPlayerCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(promoteClanPlayerCallbackParameters);
            }, serverResponseDelay);
        }

        public void DemoteClanPlayer(string clanId, string demotedUserId, DemoteClanPlayerCallback callback)
        {
            DemoteClanPlayerCallbackParameters demoteClanPlayerCallbackParameters =
                new DemoteClanPlayerCallbackParameters(errorType_DemoteClanPlayer, string.Empty);
            if (errorType_DemoteClanPlayer == ServerErrorEnum.ServerDown)
            {
                demoteClanPlayerCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_DemoteClanPlayer == ServerErrorEnum.NotSignedIn)
            {
                callback(demoteClanPlayerCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(demoteClanPlayerCallbackParameters); }, serverResponseDelay);
        }

        public void SetMessagesCallback(string clanId, GotMessageCallback gotMessageCallback)
        {
            this.gotMessageCallback = gotMessageCallback;
        }

        /// <summary>
        /// On success two independent timers start. One delivers the sent message to
        /// gotMessageCallback after receivingMessageDelay. The other answers the sender after
        /// serverResponseDelay.
        /// </summary>
        public void SendMessageToClan(string clanId, ClanMessageParams clanMessageParams, SendMessageCallback sendMessageCallback)
        {
            SendMessageCallbackParameters sendMessageCallbackParameters =
                new SendMessageCallbackParameters(errorType_SendMessageToClan, string.Empty);
            if (errorType_SendMessageToClan == ServerErrorEnum.AllIsGood)
            {
                sendMessageCallbackParameters.messageId = messageId_SendMessageToClan;
                // Delivers the caller's own message object, not a copy built here. The handler is
                // read when the timer fires, so a handler set after sending still receives it.
                CoroutineUtils.DelaySeconds(GameController.Instance, () =>
                {
                    gotMessageCallback(clanMessageParams);
                }, receivingMessageDelay);
            }

            // Here the immediate reply is for NotConnectedToClan, not NotSignedIn, which is not
            // among this call's options.
            if (errorType_SendMessageToClan == ServerErrorEnum.NotConnectedToClan)
            {
                sendMessageCallback(sendMessageCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                sendMessageCallback(sendMessageCallbackParameters);
            }, serverResponseDelay);
        }

        public void GetClanMessages(string clanId, GetClanMessagesCallback getClanMessagesCallback)
        {
            GetClanMessagesCallbackParameters getClanMessagesCallbackParameters =
                new GetClanMessagesCallbackParameters(errorType_GetClanMessages, string.Empty);
            if (errorType_GetClanMessages == ServerErrorEnum.AllIsGood)
            {
                getClanMessagesCallbackParameters.messages = clanMessages;
            }

            // Both of these options are answered immediately. Every other option is answered after
            // serverResponseDelay.
            if (errorType_GetClanMessages == ServerErrorEnum.NotSignedIn ||
                errorType_GetClanMessages == ServerErrorEnum.NotConnectedToClan)
            {
                getClanMessagesCallback(getClanMessagesCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                getClanMessagesCallback(getClanMessagesCallbackParameters);
            }, serverResponseDelay);
        }

        public void GetClanDetailsById(string clanId, GetClanDetailsCallback callback)
        {
            GetClanDetailsCallbackParameters getClanDetailsCallbackParameters =
                new GetClanDetailsCallbackParameters(errorType_GetClanDetailsById, string.Empty);
            if (errorType_GetClanDetailsById == ServerErrorEnum.AllIsGood)
            {
                // The requested id is written into the serialized asset field, and that same
                // object is returned. Every caller shares it, and it keeps the last requested id.
                clanParams_GetClanDetailsById.clanId = clanId;
                getClanDetailsCallbackParameters.clanParams = clanParams_GetClanDetailsById;
            }
            else if (errorType_GetClanDetailsById == ServerErrorEnum.ServerDown)
            {
                getClanDetailsCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_GetClanDetailsById == ServerErrorEnum.NotSignedIn)
            {
                callback(getClanDetailsCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(getClanDetailsCallbackParameters);
            }, serverResponseDelay);
        }

        public void GetClanDetailsByCode(string clanCode, GetClanDetailsCallback callback)
        {
            GetClanDetailsCallbackParameters getClanDetailsCallbackParameters =
                new GetClanDetailsCallbackParameters(errorType_GetClanDetailsByCode, string.Empty);
            if (errorType_GetClanDetailsByCode == ServerErrorEnum.AllIsGood)
            {
                // Same as the by-id lookup: the requested code is stored on the shared serialized
                // ClanParams, which is then handed out.
                clanParams_GetClanDetailsByCode.clanCode = clanCode;
                getClanDetailsCallbackParameters.clanParams = clanParams_GetClanDetailsByCode;
            }
            else if (errorType_GetClanDetailsByCode == ServerErrorEnum.ServerDown)
            {
                getClanDetailsCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_GetClanDetailsByCode == ServerErrorEnum.NotSignedIn)
            {
                callback(getClanDetailsCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(getClanDetailsCallbackParameters); }, serverResponseDelay);
        }

        /// <summary>
        /// points is not read. The reply contents depend only on the chosen option.
        /// </summary>
        public void ContributeToClanChallenge(string clanId, int points, ContributeToClanChallengeCallback callback)
        {
            ContributeToClanChallengeCallbackparameters contributeToClanChallengeCallbackParameters =
                new ContributeToClanChallengeCallbackparameters(errorType_ContributeToClanChallenge, string.Empty);
            if (errorType_ContributeToClanChallenge == ServerErrorEnum.AllIsGood)
            {
                contributeToClanChallengeCallbackParameters.clanMinigameParams =
                    clanMinigameParams_ContributeToClanChallenge;
            }
            else if (errorType_ContributeToClanChallenge == ServerErrorEnum.ChallengeIsLocked)
            {
                contributeToClanChallengeCallbackParameters.nextContributeTime =
                    nextContributeTime_ContributeToClanChallenge;
            }
            else if (errorType_ContributeToClanChallenge == ServerErrorEnum.ServerDown)
            {
                contributeToClanChallengeCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_ContributeToClanChallenge == ServerErrorEnum.NotSignedIn ||
                errorType_ContributeToClanChallenge == ServerErrorEnum.NotConnectedToClan)
            {
                callback(contributeToClanChallengeCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(contributeToClanChallengeCallbackParameters); }, serverResponseDelay);
        }

        public void PayToUnlockClanChallenge(string clanId, PayToUnlockClanChallengeCallback callback)
        {
            PayToUnlockClanChallengeCallbackParmeters payToUnlockClanChallengeCallbackParameters =
                new PayToUnlockClanChallengeCallbackParmeters(errorType_PayToUnlockClanChallenge, string.Empty);
            if (errorType_PayToUnlockClanChallenge == ServerErrorEnum.AllIsGood)
            {
                payToUnlockClanChallengeCallbackParameters.clanMinigameParams =
                    clanMinigameParams_PayToUnlockClanChallenge;
            }
            else if (errorType_PayToUnlockClanChallenge == ServerErrorEnum.ServerDown)
            {
                payToUnlockClanChallengeCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_PayToUnlockClanChallenge == ServerErrorEnum.NotSignedIn ||
                errorType_PayToUnlockClanChallenge == ServerErrorEnum.NotConnectedToClan)
            {
                callback(payToUnlockClanChallengeCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(payToUnlockClanChallengeCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// A successful reply carries nothing beyond the error type, because no unlock data is
        /// configured for this call.
        /// </summary>
        public void PayToUnlockPlayerChallenge(string clanId, PayToUnlockPlayerChallengeCallback callback)
        {
            PayToUnlockPlayerChallengeCallbackParameters payToUnlockPlayerChallengeCallbackParameters =
                new PayToUnlockPlayerChallengeCallbackParameters(errorType_PayToUnlockPlayerChallenge, string.Empty);
            if (errorType_PayToUnlockPlayerChallenge == ServerErrorEnum.ServerDown)
            {
                payToUnlockPlayerChallengeCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_PayToUnlockPlayerChallenge == ServerErrorEnum.NotSignedIn ||
                errorType_PayToUnlockPlayerChallenge == ServerErrorEnum.NotConnectedToClan)
            {
                callback(payToUnlockPlayerChallengeCallbackParameters);
                return;
            }
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(payToUnlockPlayerChallengeCallbackParameters);
            }, serverResponseDelay);
        }

        public void GetClanChallengeLeaderboard(string clanId, GetClanChallengeLeaderboardCallback callback)
        {
            GetClanChallengeLeaderboardCallbackParameters getClanChallengeLeaderboardCallbackParameters =
                new GetClanChallengeLeaderboardCallbackParameters(errorType_GetClanChallengeLeaderboard, string.Empty);
            // Success returns the configured minigame state and user array by reference. Other
            // options leave both unset.
            if (errorType_GetClanChallengeLeaderboard == ServerErrorEnum.AllIsGood)
            {
                getClanChallengeLeaderboardCallbackParameters.clanMinigameParams =
                    clanMinigameParams_GetClanChallengeLeaderboard;
                getClanChallengeLeaderboardCallbackParameters.users = challengeUsersParams_GetClanChallengeLeaderboard;
            }
            else if (errorType_GetClanChallengeLeaderboard == ServerErrorEnum.ServerDown)
            {
                getClanChallengeLeaderboardCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_GetClanChallengeLeaderboard == ServerErrorEnum.NotSignedIn ||
                errorType_GetClanChallengeLeaderboard == ServerErrorEnum.NotConnectedToClan)
            {
                callback(getClanChallengeLeaderboardCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(getClanChallengeLeaderboardCallbackParameters);
            }, serverResponseDelay);
        }

        public void GetClansLeaderboard(GetClansLeaderboardCallback callback)
        {
            GetClansLeaderboardCallbackParamerters getClansLeaderboardCallbackParameters =
                new GetClansLeaderboardCallbackParamerters(errorType_GetClansLeaderboard, string.Empty);
            if (errorType_GetClansLeaderboard == ServerErrorEnum.AllIsGood)
            {
                getClansLeaderboardCallbackParameters.clans = clansParams_GetClansLeaderboard;
            }
            else if (errorType_GetClansLeaderboard == ServerErrorEnum.ServerDown)
            {
                getClansLeaderboardCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_GetClansLeaderboard == ServerErrorEnum.NotSignedIn)
            {
                callback(getClansLeaderboardCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(getClansLeaderboardCallbackParameters); }, serverResponseDelay);
        }

        /// <summary>
        /// userId is not read. The outcome depends only on errorType_KickPlayerFromClan.
        /// </summary>
        public void KickPlayerFromClan(string clanId, string userId, KickPlayerFromClanCallback callback)
        {
            KickPlayerFromClanCallbackParameters kickPlayerFromClanCallbackParameters =
                new KickPlayerFromClanCallbackParameters(errorType_KickPlayerFromClan, string.Empty);
            if (errorType_KickPlayerFromClan == ServerErrorEnum.ServerDown)
            {
                kickPlayerFromClanCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_KickPlayerFromClan == ServerErrorEnum.NotSignedIn ||
                errorType_KickPlayerFromClan == ServerErrorEnum.NotConnectedToClan)
            {
                callback(kickPlayerFromClanCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(kickPlayerFromClanCallbackParameters); }, serverResponseDelay);
        }

        public void SendGiftToClanPlayers(string clanId, SendGiftToClanPlayersCallback callback)
        {
            SendGiftToClanPlayersCallbackParameters sendGiftToClanPlayersCallbackParameters =
                new SendGiftToClanPlayersCallbackParameters(errorType_SendGiftToClanPlayers, string.Empty);
            if (errorType_SendGiftToClanPlayers == ServerErrorEnum.ServerDown)
            {
                sendGiftToClanPlayersCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_SendGiftToClanPlayers == ServerErrorEnum.NotSignedIn ||
                errorType_SendGiftToClanPlayers == ServerErrorEnum.NotConnectedToClan)
            {
                callback(sendGiftToClanPlayersCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(sendGiftToClanPlayersCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// Lets a tester push newClanMessageParams from the inspector, to simulate a message
        /// arriving from another clan member. It goes through the same delay and handler as an
        /// echoed sent message.
        /// </summary>
        [ContextMenu("Receive New Message")]
        public void ReceiveNewMessage()
        {
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                gotMessageCallback(newClanMessageParams);
            }, receivingMessageDelay);
        }

        [ContextMenu("Get Time Now")]
        public void GetTimeNow()
        {
            // Unix seconds narrowed to int, shown in the timeNow field for copying into time
            // settings.
            timeNow = (int)TimeUtils.NowUnixTimestamp();
        }
    }
}
