/*
 * Answers the game's server calls locally, implementing iServerAPI without any network. Each call
 * builds a reply object that carries the ServerErrorEnum option picked for that call in the
 * inspector, adds the fields that option calls for, and hands the reply to the caller's callback.
 * Most replies arrive through CoroutineUtils.DelaySeconds after serverResponseDelay seconds.
 * NotSignedIn replies, and NotConnectedToClan replies for several calls, are delivered
 * synchronously before the method returns. SignIn, SignOut, IsUserSignedIn and GetUserToken share
 * the sign-in flag and the token, and SendMessageToClan and ReceiveNewMessage later fire the
 * message callback that SetMessagesCallback stored. On Success, the garden calls check the request
 * against GameState.Instance and the flower models, and they may replace Success with a more
 * specific error before answering.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;
using Product.Garden;

namespace Product.Server
{
    /// <summary>
    /// The reply options are serialized fields of this asset, so a test setup is chosen by editing
    /// the asset in the inspector. Each Header group names the call that reads the fields under it.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Server/MockServerAPI")]
    public class MockServerAPI : ScriptableSingleton<MockServerAPI>, iServerAPI
    {
        /// <summary>
        /// Written only by GetTimeNow, which stores the value TimeUtils.NowUnixTimestamp gives, as
        /// an int, so the inspector shows it. No reply reads this field.
        /// </summary>
        [SerializeField] protected int timeNow;
        /// <summary>
        /// Replaced with a new GUID string on each successful SignIn and handed out by GetUserToken
        /// on Success. SignOut leaves it as it is.
        /// </summary>
        [SerializeField, ReadOnly] private string userToken;

        /// <summary>
        /// Seconds that each delayed reply waits, and also the wait for Initialize and SignOut. The
        /// Range attribute only bounds the inspector slider, from 0.0001 to 600. It does not clamp
        /// values set in code.
        /// </summary>
        [Range(0.0001f, 600.0f)] [SerializeField]
        private float serverResponseDelay;

        /// <summary>
        /// Put into most ServerDown replies, both by Answer and by the calls that check ServerDown
        /// themselves. UpdateClanDetails uses serverBackTime_UpdateClanDetails instead, and
        /// SetUserInfo and GetUserToken put no back time in.
        /// </summary>
        [Header("Server Is Down")] [SerializeField]
        private long serverBackTime;

        /// <summary>
        /// IsUserSignedIn returns this as it is. SignIn sets it only on Success, and SignOut clears
        /// it after the response delay. No other call reads it: a NotSignedIn reply comes from the
        /// call's own option, not from this flag.
        /// </summary>
        [Header("IsUserSignedIn")] [SerializeField]
        private bool isUserSignedIn;

        /// <summary>
        /// Each errorType_ field is the outcome its call reports. The tooltips name the options
        /// each call is meant to be tested with, but any value is passed through. The calls only
        /// look for the options they handle specially, such as Success, ServerDown or NotSignedIn,
        /// and add nothing to the reply for the rest.
        /// </summary>
        [Header("SignIn")]
        [SerializeField, Tooltip("Options: GeneralError, Success")]
        private ServerErrorEnum errorType_SignIn;

        [Header("UpdateEmailAndPassword")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, VerificationError")]
        private ServerErrorEnum errorType_UpdateEmailAndPassword;

        [Header("LinkAccountWith...")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, AlreadyLinkedToAnotherAccount")]
        private ServerErrorEnum errorType_LinkAccount;

        [Header("UnlinkAccountFromProvider")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn")]
        private ServerErrorEnum errorType_UnlinkAccountFromProvider;

        [Header("DeletePlayer")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn")]
        private ServerErrorEnum errorType_DeletePlayer;

        /// <summary>
        /// GetServerUserId returns this without delay. SignIn does not change it, so it stays
        /// whatever the asset holds.
        /// </summary>
        [Header("GetServerUserId")] [SerializeField]
        private string serverUserId;

        [Header("SetUserInfo")]
        [SerializeField, Tooltip("Options: NotSignedIn, GeneralError, Success")]
        private ServerErrorEnum errorType_SetUserInfo;

        [Header("GetUserInfo")]
        [SerializeField, Tooltip("Options: NotSignedIn, GeneralError, Success, VerificationError, ServerDown")]
        private ServerErrorEnum errorType_GetUserInfo;

        /// <summary>
        /// The user info a successful GetUserInfo reply carries.
        /// </summary>
        [SerializeField] private UserInfoParams userInfoParams_GetUserInfo;

        [Header("GetUserToken")]
        [SerializeField, Tooltip("Options: GeneralError, Success")]
        private ServerErrorEnum errorType_GetUserToken;

        [Header("CreateClan")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, AlreadyAssociatedToClan, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_CreateClan;

        /// <summary>
        /// On a successful CreateClan these two values are written into the given ClanParams, so
        /// every created clan gets the same id and the same code.
        /// </summary>
        [SerializeField] private string clanId_CreateClan;
        [SerializeField] private string clanCode_CreateClan;

        [Header("UpdateClanDetails")]
        [SerializeField, Tooltip("Options: NotSignedIn, GeneralError, Success, NotConnectedToClan, PermissionError, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_UpdateClanDetails;
        /// <summary>
        /// Only UpdateClanDetails reads this, in place of the shared serverBackTime, so its outage
        /// can end at a different time from the other calls.
        /// </summary>
        [SerializeField] private long serverBackTime_UpdateClanDetails;

        [Header("SearchClans")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_SearchClans;

        /// <summary>
        /// SearchClans hands this array out whole on Success. The reply holds this array itself,
        /// not a copy, so a change made through the reply also changes the asset's array.
        /// </summary>
        [SerializeField] private ClanParams[] clansParams;

        [Header("JoinClan")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, VerificationError, StageToLowToJoinClan, ClanNotFound, MaxUsersReached, ServerDown, UserIsOwner, VersionTooLow")]
        private ServerErrorEnum errorType_JoinClan;

        [Header("LeaveClan")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound, UserIsOwner")]
        private ServerErrorEnum errorType_LeaveClan;

        [Header("PromoteClanPlayer")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, PermissionError, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound")]
        private ServerErrorEnum errorType_PromoteClanPlayer;

        [Header("TransferClanToMember")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, PermissionError, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound")]
        private ServerErrorEnum errorType_TransferClanToMember;

        [Header("DemoteClanPlayer")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, PermissionError, VerificationError, VersionTooLow, ServerDown, NotConnectedToClan, ClanNotFound")]
        private ServerErrorEnum errorType_DemoteClanPlayer;

        [Header("SendMessageToClan")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan")]
        private ServerErrorEnum errorType_SendMessageToClan;

        /// <summary>
        /// Returned as the id of every successfully sent message, whatever the message was.
        /// </summary>
        [SerializeField] private string messageId_SendMessageToClan;
        /// <summary>
        /// Seconds before a message reaches gotMessageCallback, both for the echo that
        /// SendMessageToClan schedules and for ReceiveNewMessage. This timer is separate from
        /// serverResponseDelay, so a message can arrive before or after the send reply.
        /// </summary>
        [SerializeField] private float receivingMessageDelay;

        /// <summary>
        /// The message that ReceiveNewMessage delivers. Sending does not change it, so repeated use
        /// delivers the same message.
        /// </summary>
        [SerializeField, Header("ReceiveNewMessage")]
        private ClanMessageParams newClanMessageParams;
        /// <summary>
        /// Not serialized, so it lives only in memory. SetMessagesCallback replaces it, and only
        /// one callback is held at a time. It is read when each message delay ends, so a message
        /// goes to whatever callback is stored at that moment, and invoking it while it is null
        /// throws a NullReferenceException.
        /// </summary>
        private GotMessageCallback gotMessageCallback;

        [Header("GetClanMessages")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn")]
        private ServerErrorEnum errorType_GetClanMessages;

        /// <summary>
        /// Copied into a new List for each successful GetClanMessages, so a receiver can change its
        /// list without changing this array.
        /// </summary>
        [SerializeField] private ClanMessageParams[] clanMessages;

        [Header("GetClanDetailsById")]
        [SerializeField, Tooltip("Options: GeneralError, Success, ClanNotFound, VerificationError, VersionTooLow, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_GetClanDetailsById;

        /// <summary>
        /// Before replying, GetClanDetailsById overwrites clanId here with the id it was asked for.
        /// The field therefore keeps the last requested id, and the other configured fields are
        /// returned for any id.
        /// </summary>
        [SerializeField] private ClanParams clanParams_GetClanDetailsById;

        [Header("GetClanDetailsByCode")]
        [SerializeField, Tooltip("Options: GeneralError, Success, ClanNotFound, VerificationError, VersionTooLow, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_GetClanDetailsByCode;

        /// <summary>
        /// Works like the by-id field, except that clanCode is overwritten with the requested code.
        /// </summary>
        [SerializeField] private ClanParams clanParams_GetClanDetailsByCode;

        [Header("ContributeToClanChallenge")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn, ChallengeIsLocked, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_ContributeToClanChallenge;

        /// <summary>
        /// Returned on Success. nextContributeTime_ContributeToClanChallenge, below, is returned
        /// only on ChallengeIsLocked.
        /// </summary>
        [SerializeField] private ClanMinigameParams clanMinigameParams_ContributeToClanChallenge;
        [SerializeField] private int nextContributeTime_ContributeToClanChallenge;

        [Header("PayToUnlockClanChallenge")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn, ChallengeDidNotReach, ClanNotOwner, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_PayToUnlockClanChallenge;

        /// <summary>
        /// Returned by PayToUnlockClanChallenge on Success only.
        /// </summary>
        [SerializeField] private ClanMinigameParams clanMinigameParams_PayToUnlockClanChallenge;

        [Header("PayToUnlockPlayerChallenge")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn, ChallengeIsAlreadyOpen, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_PayToUnlockPlayerChallenge;

        [Header("GetClanChallengeLeaderboard")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_GetClanChallengeLeaderboard;

        /// <summary>
        /// Both are returned together on Success. The users array is the asset's own array, not a
        /// copy.
        /// </summary>
        [SerializeField] private ClanMinigameParams clanMinigameParams_GetClanChallengeLeaderboard;
        [SerializeField] private ChallengeUserParams[] challengeUsersParams_GetClanChallengeLeaderboard;

        [Header("GetClansLeaderboard")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_GetClansLeaderboard;

        /// <summary>
        /// The clan list for a successful GetClansLeaderboard. It is separate from the search list
        /// clansParams and is shared with the reply in the same way.
        /// </summary>
        [SerializeField] private ClanParams[] clansParams_GetClansLeaderboard;

        [Header("KickPlayerFromClan")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn, ClanNotOwner, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_KickPlayerFromClan;

        [Header("SendGiftToClanPlayers")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotConnectedToClan, NotSignedIn, ClanNotFound, VerificationError, VersionTooLow, ServerDown")]
        private ServerErrorEnum errorType_SendGiftToClanPlayers;

        /// <summary>
        /// Starts as ValidationFailed, so no purchase is validated unless a test sets Success.
        /// </summary>
        [Header("ValidateIAP")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ValidationFailed, ValidationFailedVIP, AlreadyOwned, DuplicatePurchase, DuplicatePurchaseVIP, ContactSupport")]
        private ServerErrorEnum errorType_ValidateIAP = ServerErrorEnum.ValidationFailed;

        [Header("SaveInventory")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, FutureLastModified, ServerDown")]
        private ServerErrorEnum errorType_SaveInventory;

        [Header("GetInventory")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_GetInventory;

        [Header("GetEventsDetails")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_GetEventsDetails;

        /// <summary>
        /// Copied into a new List for each successful GetEventsDetails.
        /// </summary>
        [SerializeField] private EventParams[] eventsParams;

        [Header("ClaimGift")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_ClaimGift;

        [Header("ClaimDailyGift")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, InvalidDailyGiftClaimDay, AlreadyClaimedGiftDay, ServerDown")]
        private ServerErrorEnum errorType_ClaimDailyGift;

        /// <summary>
        /// On Success the garden calls apply the garden rules to the saved state, which is the
        /// mock's copy of the garden; any other option is answered as it is.
        /// </summary>
        [Header("Garden")]
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_UnlockPatch;
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_AssignGoopToPatch;
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_ClaimPatchReward;
        /// <summary>
        /// ClaimPatchReward and SpeedUpHarvest go through the same ClaimHarvest rules, but each has
        /// its own option, so the two can be set to different outcomes.
        /// </summary>
        [SerializeField, Tooltip("Options: GeneralError, Success, NotSignedIn, ServerDown")]
        private ServerErrorEnum errorType_SpeedUpHarvest;

        /// <summary>
        /// The goop each flower bonds with, by flower order; 0 for none. Goop orders start at 1,
        /// as 0 is a patch without goop, and goop n has its level at PetShardLevels[n - 1].
        /// </summary>
        [SerializeField] private int[] flowerBondGoops;

        /// <summary>
        /// The addresses and version are not read: the mock is always ready, and says so after
        /// serverResponseDelay.
        /// </summary>
        public void Initialize(string databaseUrl, string functionsUrl, string platformVersion, Action<bool> OnInitializedCallback)
        {
            // GameController.Instance is handed to CoroutineUtils.DelaySeconds here and for every
            // delayed reply and message below.
            CoroutineUtils.DelaySeconds(GameController.Instance, () => { OnInitializedCallback(true); }, serverResponseDelay);
        }

        public bool IsUserSignedIn()
        {
            // Read at once, with no delay. Right after SignOut it still returns true until
            // SignOut's delay has passed, and right after SignIn it stays false until that reply
            // arrives.
            return isUserSignedIn;
        }

        /// <summary>
        /// userId is not read. The reply is delayed for every option, including the failure
        /// options, and the sign-in state changes only when the delay ends.
        /// </summary>
        public void SignIn(string userId, SignInCallback callback)
        {
            // The outcome in the reply is taken from errorType_SignIn now, while the check below
            // reads the field again when the delay ends. The two agree unless the field is changed
            // in between.
            SignInCallbackParameters signInCallbackParameters =
                new SignInCallbackParameters(errorType_SignIn, String.Empty);
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                // Only Success signs the user in and issues a token. For any other option the
                // reply keeps the empty token from the constructor, and the state is left
                // unchanged.
                if (errorType_SignIn == ServerErrorEnum.Success)
                {
                    isUserSignedIn = true;
                    // A fresh GUID for each successful sign-in, so tokens differ between sign-ins.
                    // The same string goes into the reply and into userToken for GetUserToken.
                    userToken = Guid.NewGuid().ToString();
                    signInCallbackParameters.userToken = userToken;
                }
                callback(signInCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// There is no callback. The flag is cleared after serverResponseDelay, and userToken is
        /// kept.
        /// </summary>
        public void SignOut()
        {
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                isUserSignedIn = false;
            }, serverResponseDelay);
        }

        /// <summary>
        /// The credentials are not read: it signs in as SignIn does.
        /// </summary>
        public void SignInWithCredential(object credentials, SignInCallback callback)
        {
            // null is passed because SignIn does not read its userId.
            SignIn(null, callback);
        }

        public void UpdateEmailAndPassword(string signInUserId, GeneralCallback callback)
        {
            // signInUserId is not read. The reply carries only the outcome, and Answer delivers
            // NotSignedIn at once.
            Answer(new ParamsBase(errorType_UpdateEmailAndPassword, string.Empty), callback);
        }

        /// <summary>
        /// There is no callback and no code is sent; LinkAccountWithPhone takes any code.
        /// </summary>
        public void VerifyPhone(string phoneNumber, int verificationCodeTimeoutMS = 120000)
        {
        }

        public void LinkAccountWithPhone(string verificationCode, GeneralCallback callback)
        {
            // The verification code is passed on as the credential. Like the other link calls,
            // this only picks the provider that LinkAccountWithCredentials puts into a successful
            // reply.
            LinkAccountWithCredentials(verificationCode, AccountLinkProvider.Phone, callback);
        }

        public void LinkAccountWithFacebook(string authToken, GeneralCallback callback)
        {
            LinkAccountWithCredentials(authToken, AccountLinkProvider.Facebook, callback);
        }

        public void LinkAccountWithGoogle(string idToken, GeneralCallback callback)
        {
            LinkAccountWithCredentials(idToken, AccountLinkProvider.Google, callback);
        }

        public void LinkAccountWithGooglePlay(string authCode, GeneralCallback callback)
        {
            LinkAccountWithCredentials(authCode, AccountLinkProvider.GooglePlay, callback);
        }

        /// <summary>
        /// Every link call answers from errorType_LinkAccount; success hands back the provider and
        /// the credentials it was given.
        /// </summary>
        public void LinkAccountWithCredentials(object credentials, AccountLinkProvider provider, GeneralCallback callback)
        {
            // A failed link reply carries neither provider nor credentials, only the option.
            LinkAccountCallbackParameters linkAccountCallbackParameters =
                new LinkAccountCallbackParameters(errorType_LinkAccount, string.Empty);
            if (errorType_LinkAccount == ServerErrorEnum.Success)
            {
                linkAccountCallbackParameters.provider = provider;
                linkAccountCallbackParameters.credentials = credentials;
            }
            Answer(linkAccountCallbackParameters, callback);
        }

        public void UnlinkAccountFromProvider(AccountLinkProvider provider, GeneralCallback callback)
        {
            LinkAccountCallbackParameters linkAccountCallbackParameters =
                new LinkAccountCallbackParameters(errorType_UnlinkAccountFromProvider, string.Empty);
            // Unlike a link reply, the provider is set for every outcome, so a failed unlink still
            // names the provider it was about.
            linkAccountCallbackParameters.provider = provider;
            Answer(linkAccountCallbackParameters, callback);
        }

        public void DeletePlayer(string signInUserId, bool freeEmailBeforeDeletion, GeneralCallback callback)
        {
            // Neither argument is read and nothing in the mock's state changes. The reply carries
            // only the outcome.
            Answer(new DeletePlayerCallbackParameters(errorType_DeletePlayer, string.Empty), callback);
        }

        public string GetServerUserId()
        {
            // Returned without delay or callback, whatever the sign-in state.
            return serverUserId;
        }

        /// <summary>
        /// userInfoParams is not stored, so a later GetUserInfo still answers with
        /// userInfoParams_GetUserInfo.
        /// </summary>
        public void SetUserInfo(UserInfoParams userInfoParams, SetUserInfoCallback setUserInfoCallback)
        {
            SetUserInfoCallbackParameters setUserInfoCallbackParameters =
                new SetUserInfoCallbackParameters(errorType_SetUserInfo, string.Empty);
            // NotSignedIn is answered synchronously, before this method returns. Every other
            // option, ServerDown included, waits serverResponseDelay and carries no
            // serverBackTime.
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

        /// <summary>
        /// Neither argument is read. A successful reply carries userInfoParams_GetUserInfo whatever
        /// user or lastModified is asked for.
        /// </summary>
        public void GetUserInfo(int lastModified, string signInUserId, GeneralCallback getUserInfoCallback)
        {
            GetUserInfoCallbackParameters getUserInfoCallbackParameters =
                new GetUserInfoCallbackParameters(errorType_GetUserInfo, string.Empty);
            if (errorType_GetUserInfo == ServerErrorEnum.ServerDown)
            {
                getUserInfoCallbackParameters.serverBackTime = serverBackTime;
            }
            if (errorType_GetUserInfo == ServerErrorEnum.Success)
            {
                getUserInfoCallbackParameters.userInfo = userInfoParams_GetUserInfo;
            }

            // Only NotSignedIn skips the delay here. NotConnectedToClan, which Answer would send
            // at once, waits like the rest.
            if (errorType_GetUserInfo == ServerErrorEnum.NotSignedIn)
            {
                getUserInfoCallback(getUserInfoCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { getUserInfoCallback(getUserInfoCallbackParameters); }, serverResponseDelay);
        }

        /// <summary>
        /// Every outcome is delayed here. On Success the reply carries the current userToken, even
        /// if SignIn has never succeeded or SignOut has run since.
        /// </summary>
        public void GetUserToken(GetUserTokenCallback getUserTokenCallback)
        {
            GetUserTokenCallbackParameters getUserTokenCallbackParameters =
                new GetUserTokenCallbackParameters(errorType_GetUserToken, String.Empty);
            if (errorType_GetUserToken == ServerErrorEnum.Success)
            {
                getUserTokenCallbackParameters.userToken = userToken;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { getUserTokenCallback(getUserTokenCallbackParameters); }, serverResponseDelay);
        }

        /// <summary>
        /// useUserCountryCode is not read.
        /// </summary>
        public void CreateClan(ClanParams clanParams, bool useUserCountryCode, GeneralCallback createClanCallback)
        {
            CreateClanCallbackParams createClanCallbackParameters =
                new CreateClanCallbackParams(errorType_CreateClan, string.Empty);
            if (errorType_CreateClan == ServerErrorEnum.Success)
            {
                // The reply returns the given clanParams filled with the configured id and code,
                // the current time as an int Unix timestamp, a new empty ClanMinigameParams and an
                // empty challenge user array. Its other fields stay as the caller set them.
                clanParams.clanId = clanId_CreateClan;
                clanParams.clanCode = clanCode_CreateClan;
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
        /// Neither clanParams nor updateMask is read, and a successful reply carries no clan data.
        /// </summary>
        public void UpdateClanDetails(ClanParams clanParams, int updateMask, GeneralCallback updateClanDetailsCallback)
        {
            UpdateClanDetailsCallbackParams updateClanDetailsCallbackParameters =
                new UpdateClanDetailsCallbackParams(errorType_UpdateClanDetails, string.Empty);
            if (errorType_UpdateClanDetails == ServerErrorEnum.ServerDown)
            {
                // Uses its own back time, not serverBackTime.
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
        /// A successful reply always carries the whole configured clansParams array.
        /// </summary>
        public void SearchClans(GeneralCallback callback)
        {
            SearchClansCallbackParameters searchClansCallbackParameters =
                new SearchClansCallbackParameters(errorType_SearchClans, string.Empty);
            if (errorType_SearchClans == ServerErrorEnum.Success)
            {
                searchClansCallbackParameters.clans = clansParams;
            }
            else if (errorType_SearchClans == ServerErrorEnum.ServerDown)
            {
                searchClansCallbackParameters.serverBackTime = serverBackTime;
            }

            if (errorType_SearchClans == ServerErrorEnum.NotSignedIn)
            {
                callback(searchClansCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                callback(searchClansCallbackParameters);
            }, serverResponseDelay);
        }

        /// <summary>
        /// A successful reply echoes the requested clanId. Nothing records membership, so LeaveClan
        /// and the other clan calls answer only from their own options.
        /// </summary>
        public void JoinClan(string clanId, GeneralCallback callback)
        {
            JoinClanCallbackParameters joinClanCallbackParameters =
                new JoinClanCallbackParameters(errorType_JoinClan, string.Empty);
            if (errorType_JoinClan == ServerErrorEnum.Success)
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

        /// <summary>
        /// clanId is not read. The reply carries the outcome and, for ServerDown, serverBackTime.
        /// Only NotSignedIn comes back at once.
        /// </summary>
        public void LeaveClan(string clanId, GeneralCallback callback)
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

        /// <summary>
        /// Neither argument is read. ServerDown adds serverBackTime, and only NotSignedIn skips the
        /// delay.
        /// </summary>
        public void PromoteClanPlayer(string clanId, string promotedUserId, GeneralCallback callback)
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

        /// <summary>
        /// Goes through Answer, so ServerDown gets serverBackTime there, and both NotSignedIn and
        /// NotConnectedToClan come back at once.
        /// </summary>
        public void TransferClanToMember(string clanId, string promotedUserId, GeneralCallback callback)
        {
            Answer(new TransferClanToMemberCallbackParameters(errorType_TransferClanToMember, string.Empty), callback);
        }

        /// <summary>
        /// Neither argument is read, and no member's role changes. Only NotSignedIn skips the
        /// delay.
        /// </summary>
        public void DemoteClanPlayer(string clanId, string demotedUserId, GeneralCallback callback)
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

        /// <summary>
        /// clanId is not read, and a second call replaces the first callback, so only one listener
        /// gets messages.
        /// </summary>
        public void SetMessagesCallback(string clanId, GotMessageCallback gotMessageCallback)
        {
            this.gotMessageCallback = gotMessageCallback;
        }

        /// <summary>
        /// clanId is not read.
        /// </summary>
        public void SendMessageToClan(string clanId, ClanMessageParams clanMessageParams, SendMessageCallback sendMessageCallback)
        {
            SendMessageCallbackParameters sendMessageCallbackParameters =
                new SendMessageCallbackParameters(errorType_SendMessageToClan, string.Empty);
            // On Success the sent message is also echoed to gotMessageCallback after
            // receivingMessageDelay, on a timer separate from the send reply. With
            // receivingMessageDelay 0.5 and serverResponseDelay 1, the message arrives half a
            // second before the send reply; with the two values swapped, it arrives after.
            if (errorType_SendMessageToClan == ServerErrorEnum.Success)
            {
                sendMessageCallbackParameters.messageId = messageId_SendMessageToClan;
                CoroutineUtils.DelaySeconds(GameController.Instance, () =>
                {
                    gotMessageCallback(clanMessageParams);
                }, receivingMessageDelay);
            }

            // Here NotConnectedToClan, not NotSignedIn, is the immediate outcome. NotSignedIn
            // would wait like the rest.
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
            if (errorType_GetClanMessages == ServerErrorEnum.Success)
            {
                getClanMessagesCallbackParameters.messages = new List<ClanMessageParams>(clanMessages);
            }

            // Both NotSignedIn and NotConnectedToClan are answered synchronously.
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

        /// <summary>
        /// lastModified is not read, so a Success reply always carries the full clan details.
        /// </summary>
        public void GetClanDetailsById(string clanId, int lastModified, GeneralCallback callback)
        {
            GetClanDetailsCallbackParameters getClanDetailsCallbackParameters =
                new GetClanDetailsCallbackParameters(errorType_GetClanDetailsById, string.Empty);
            if (errorType_GetClanDetailsById == ServerErrorEnum.Success)
            {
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

        /// <summary>
        /// A Success reply carries clanParams_GetClanDetailsByCode with its code set to the one
        /// asked for.
        /// </summary>
        public void GetClanDetailsByCode(string clanCode, GeneralCallback callback)
        {
            GetClanDetailsCallbackParameters getClanDetailsCallbackParameters =
                new GetClanDetailsCallbackParameters(errorType_GetClanDetailsByCode, string.Empty);
            if (errorType_GetClanDetailsByCode == ServerErrorEnum.Success)
            {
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
        /// points, taps, hits and challengeDuration are not read. The reply contents depend only on
        /// the chosen option.
        /// </summary>
        public void ContributeToClanChallenge(string clanId, int points, int taps, int hits, int challengeDuration, GeneralCallback callback)
        {
            ContributeToClanChallengeCallbackParameters contributeToClanChallengeCallbackParameters =
                new ContributeToClanChallengeCallbackParameters(errorType_ContributeToClanChallenge, string.Empty);
            // Each option fills at most one extra field: Success the minigame params,
            // ChallengeIsLocked the next contribute time, and ServerDown the back time.
            if (errorType_ContributeToClanChallenge == ServerErrorEnum.Success)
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

            // NotSignedIn and NotConnectedToClan come back synchronously. ChallengeIsLocked and
            // every other option wait.
            if (errorType_ContributeToClanChallenge == ServerErrorEnum.NotSignedIn ||
                errorType_ContributeToClanChallenge == ServerErrorEnum.NotConnectedToClan)
            {
                callback(contributeToClanChallengeCallbackParameters);
                return;
            }

            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(contributeToClanChallengeCallbackParameters); }, serverResponseDelay);
        }

        /// <summary>
        /// clanId is not read. Success returns the configured minigame params, and ServerDown
        /// returns the back time.
        /// </summary>
        public void PayToUnlockClanChallenge(string clanId, GeneralCallback callback)
        {
            PayToUnlockClanChallengeCallbackParameters payToUnlockClanChallengeCallbackParameters =
                new PayToUnlockClanChallengeCallbackParameters(errorType_PayToUnlockClanChallenge, string.Empty);
            if (errorType_PayToUnlockClanChallenge == ServerErrorEnum.Success)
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
        /// Success carries no data here; only ServerDown adds a field.
        /// </summary>
        public void PayToUnlockPlayerChallenge(string clanId, GeneralCallback callback)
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

        /// <summary>
        /// clanId is not read, so every clan gets the same configured leaderboard.
        /// </summary>
        public void GetClanChallengeLeaderboard(string clanId, GeneralCallback callback)
        {
            GetClanChallengeLeaderboardCallbackParameters getClanChallengeLeaderboardCallbackParameters =
                new GetClanChallengeLeaderboardCallbackParameters(errorType_GetClanChallengeLeaderboard, string.Empty);
            if (errorType_GetClanChallengeLeaderboard == ServerErrorEnum.Success)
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

        /// <summary>
        /// Only NotSignedIn is immediate here. NotConnectedToClan is not among this call's options
        /// and would be delayed.
        /// </summary>
        public void GetClansLeaderboard(GeneralCallback callback)
        {
            GetClansLeaderboardCallbackParameters getClansLeaderboardCallbackParameters =
                new GetClansLeaderboardCallbackParameters(errorType_GetClansLeaderboard, string.Empty);
            if (errorType_GetClansLeaderboard == ServerErrorEnum.Success)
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
        /// Neither clanId nor userId is read, and no member list changes.
        /// </summary>
        public void KickPlayerFromClan(string clanId, string userId, GeneralCallback callback)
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

        /// <summary>
        /// clanId is not read, and no gift is recorded in the mock's state.
        /// </summary>
        public void SendGiftToClanPlayers(string clanId, GeneralCallback callback)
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
        /// Only the transaction id is read: success echoes it back.
        /// </summary>
        public void ValidateIAP(string transactionId, string receipt, string currency, string price, bool isRestoring, bool adTrackingEnabled, GeneralCallback callback)
        {
            ValidateIAPCallbackParameters validateIAPCallbackParameters =
                new ValidateIAPCallbackParameters(errorType_ValidateIAP, string.Empty);
            if (errorType_ValidateIAP == ServerErrorEnum.Success)
            {
                // Only Success echoes the id. Every other outcome, including the default
                // ValidationFailed, comes back without it.
                validateIAPCallbackParameters.transactionId = transactionId;
            }
            Answer(validateIAPCallbackParameters, callback);
        }

        /// <summary>
        /// The data is not kept: GetInventory answers from the saved state.
        /// </summary>
        public void SaveInventory(InventoryType inventoryType, string data, int lastModified, GeneralCallback callback)
        {
            SaveInventoryCallbackParams saveInventoryCallbackParams =
                new SaveInventoryCallbackParams(errorType_SaveInventory, string.Empty);
            if (errorType_SaveInventory == ServerErrorEnum.Success)
            {
                // Echoes the caller's lastModified on Success, so the reply reports the caller's
                // own version as the saved one.
                saveInventoryCallbackParams.lastModified = lastModified;
            }
            Answer(saveInventoryCallbackParams, callback);
        }

        /// <summary>
        /// The mock's inventory is the saved state as it is when asked: success carries copies of the
        /// saved garden patch and flower lists, keyed by their InventoryType names.
        /// </summary>
        public void GetInventory(GeneralCallback callback)
        {
            GetInventoryCallbackParameters getInventoryCallbackParameters =
                new GetInventoryCallbackParameters(errorType_GetInventory, string.Empty);
            if (errorType_GetInventory == ServerErrorEnum.Success)
            {
                // The keys are the enum names as strings. The lists are new, so adding or removing
                // entries in the reply leaves GameState's lists as they are.
                getInventoryCallbackParameters.inventoryData = new Dictionary<string, object>
                {
                    { InventoryType.GardenPatch.ToString(), new List<GameState.GardenPatch>(GameState.Instance.GardenPatches) },
                    { InventoryType.GardenFlower.ToString(), new List<GameState.GardenFlower>(GameState.Instance._GardenFlowers) }
                };
            }
            Answer(getInventoryCallbackParameters, callback);
        }

        public void GetEventsDetails(GeneralCallback callback)
        {
            GetEventsDetailsCallbackParameters getEventsDetailsCallbackParameters =
                new GetEventsDetailsCallbackParameters(errorType_GetEventsDetails, string.Empty);
            if (errorType_GetEventsDetails == ServerErrorEnum.Success)
            {
                getEventsDetailsCallbackParameters.events = new List<EventParams>(eventsParams);
            }
            Answer(getEventsDetailsCallbackParameters, callback);
        }

        /// <summary>
        /// giftKey is not read and nothing is granted. The reply carries only the outcome.
        /// </summary>
        public void ClaimGift(string giftKey, GeneralCallback callback)
        {
            Answer(new ParamsBase(errorType_ClaimGift, string.Empty), callback);
        }

        /// <summary>
        /// claimDay is not read, so InvalidDailyGiftClaimDay and AlreadyClaimedGiftDay come only
        /// from the option, not from any check.
        /// </summary>
        public void ClaimDailyGift(int claimDay, GeneralCallback callback)
        {
            Answer(new ParamsBase(errorType_ClaimDailyGift, string.Empty), callback);
        }

        /// <summary>
        /// Patches unlock in order: patch n needs the n - 1 saved patches before it. The price is
        /// not read.
        /// </summary>
        public void UnlockPatch(int patchNumber, int price, GeneralCallback callback)
        {
            UnlockGardenPatchCallbackParameters unlockGardenPatchCallbackParameters =
                new UnlockGardenPatchCallbackParameters(errorType_UnlockPatch, string.Empty);
            if (errorType_UnlockPatch == ServerErrorEnum.Success)
            {
                // Patch numbers start at 1. With 3 saved patches, patch 2 gives
                // AlreadyUnlockedPatch, patch 5 gives PreviousPatchLocked, and patch 4 goes on to
                // PickFlower. 0 and negative numbers also count as already unlocked.
                int unlockedPatches = GameState.Instance.GardenPatches.Count;
                if (patchNumber <= unlockedPatches)
                {
                    unlockGardenPatchCallbackParameters.serverError = ServerErrorEnum.AlreadyUnlockedPatch;
                }
                else if (patchNumber > unlockedPatches + 1)
                {
                    unlockGardenPatchCallbackParameters.serverError = ServerErrorEnum.PreviousPatchLocked;
                }
                else
                {
                    // The reply holds either the new patch's flower order and Success, or flower 0
                    // and InvalidGardenLevel. The patch is not added to GardenPatches here, so the
                    // same number stays unlockable until the saved list grows.
                    unlockGardenPatchCallbackParameters.serverError = PickFlower(out unlockGardenPatchCallbackParameters.flowerOrder);
                }
            }
            // Rule errors set above are neither NotSignedIn nor NotConnectedToClan, so Answer
            // delays them as it does a success.
            Answer(unlockGardenPatchCallbackParameters, callback);
        }

        /// <summary>
        /// The harvest ends the flower's HarvestDurationInHours from now; the bond is the goop's order when the
        /// patch's flower bonds with it, else 0.
        /// </summary>
        public void AssignGoopToPatch(int patch, int goop, GeneralCallback callback)
        {
            AssignGoopToPatchCallbackParameters assignGoopToPatchCallbackParameters =
                new AssignGoopToPatchCallbackParameters(errorType_AssignGoopToPatch, string.Empty);
            if (errorType_AssignGoopToPatch == ServerErrorEnum.Success)
            {
                List<GameState.GardenPatch> patches = GameState.Instance.GardenPatches;
                List<uint> goopLevels = GameState.Instance.PetShardLevels;
                // Patch numbers are 1-based. Anything below 1 or past the saved count is treated
                // as locked.
                if (patch < 1 || patch > patches.Count)
                {
                    assignGoopToPatchCallbackParameters.serverError = ServerErrorEnum.PatchIsLocked;
                }
                else if (patches[patch - 1].Goop != 0)
                {
                    // A non-zero Goop means the patch already has a goop; 0 means the patch is
                    // empty.
                    assignGoopToPatchCallbackParameters.serverError = ServerErrorEnum.AlreadyAssignedPatch;
                }
                else if (goop < 1 || goop > goopLevels.Count || goopLevels[goop - 1] == 0)
                {
                    // With PetShardLevels [2, 0, 5], goops 1 and 3 pass. Goop 2 has level 0 and
                    // goop 4 is past the end, so both give GoopNotFound.
                    assignGoopToPatchCallbackParameters.serverError = ServerErrorEnum.GoopNotFound;
                }
                else
                {
                    uint flower = patches[patch - 1].Flower;
                    // An int Unix time: now plus the flower's harvest hours times 3600. A 4-hour
                    // flower assigned at 1000 therefore times out at 15400. This method does not
                    // write the goop or the timeout into the saved patch.
                    assignGoopToPatchCallbackParameters.timeout = (int)TimeUtils.NowUnixTimestamp()
                        + GardenFlowersCollectionModel.GetFlower((int)flower).HarvestDurationInHours * 60 * 60;
                    // With flowerBondGoops [0, 3, 1], flower 1 with goop 3 gives bond 3, flower 1
                    // with goop 1 gives 0, and flower 5, past the end of the array, gives 0 for
                    // any goop.
                    assignGoopToPatchCallbackParameters.bond = flower < flowerBondGoops.Length && flowerBondGoops[flower] == goop ? goop : 0;
                }
            }
            Answer(assignGoopToPatchCallbackParameters, callback);
        }

        public void ClaimPatchReward(int patch, GeneralCallback callback)
        {
            // Passes true, so the harvest timer must have run out.
            ClaimHarvest(patch, errorType_ClaimPatchReward, true, callback);
        }

        /// <summary>
        /// A claim that does not wait for the harvest timer. The cost is not read.
        /// </summary>
        public void SpeedUpHarvest(int patchNumber, int cost, GeneralCallback callback)
        {
            // Passes false to skip the timer check, so an active timer does not block the claim.
            ClaimHarvest(patchNumber, errorType_SpeedUpHarvest, false, callback);
        }

        /// <summary>
        /// Success carries a reward within the harvested flower's points, the patch's next flower, and whether the
        /// harvested flower was claimed for the first time.
        /// </summary>
        private void ClaimHarvest(int patch, ServerErrorEnum errorType, bool waitForTimer, GeneralCallback callback)
        {
            ClaimPatchRewardCallbackParameters claimPatchRewardCallbackParameters =
                new ClaimPatchRewardCallbackParameters(errorType, string.Empty);
            if (errorType == ServerErrorEnum.Success)
            {
                List<GameState.GardenPatch> patches = GameState.Instance.GardenPatches;
                // Uses the same 1-based bounds as AssignGoopToPatch.
                if (patch < 1 || patch > patches.Count)
                {
                    claimPatchRewardCallbackParameters.serverError = ServerErrorEnum.PatchIsLocked;
                }
                else if (patches[patch - 1].Goop == 0)
                {
                    // A patch whose Goop is 0 has nothing growing to claim.
                    claimPatchRewardCallbackParameters.serverError = ServerErrorEnum.NoGoopInPatch;
                }
                else if (waitForTimer && patches[patch - 1].Timeout > TimeUtils.NowUnixTimestamp())
                {
                    // A Timeout equal to now is claimable; a Timeout one second later is not.
                    claimPatchRewardCallbackParameters.serverError = ServerErrorEnum.PatchTimerStillActive;
                }
                else
                {
                    // Looked up by the patch's flower order before PickFlower runs. A null entry
                    // counts as a first claim below.
                    GameState.GardenFlower harvested = GameState.GardenFlowers[patches[patch - 1].Flower];
                    // If no flower fits the garden level, the reply becomes InvalidGardenLevel
                    // with new flower 0, but the reward and the first-claim flag below are still
                    // filled in.
                    claimPatchRewardCallbackParameters.serverError = PickFlower(out claimPatchRewardCallbackParameters.newFlower);
                    GardenFlowerModel harvestedModel = GardenFlowersCollectionModel.GetFlower((int)patches[patch - 1].Flower);
                    // The integer overload of Random.Range excludes its upper bound, so the + 1
                    // lets MaxPoints itself be drawn. For MinPoints 10 and MaxPoints 20, the
                    // reward is 10 to 20.
                    claimPatchRewardCallbackParameters.reward = UnityEngine.Random.Range(harvestedModel.MinPoints, harvestedModel.MaxPoints + 1);
                    // True when there is no entry for the flower, or when its state is anything
                    // but Claimed. This method does not change that state.
                    claimPatchRewardCallbackParameters.isFlowerFirstClaim =
                        harvested == null || harvested.State != GameState.GardenFlowerState.Claimed;
                }
            }
            Answer(claimPatchRewardCallbackParameters, callback);
        }

        /// <summary>
        /// New patches and harvested patches grow a random flower of the garden's level;
        /// InvalidGardenLevel when no flower has that level.
        /// </summary>
        private ServerErrorEnum PickFlower(out int flower)
        {
            // The GardenLevel is read from the GoopGardenModel fetched through ServiceLocator on
            // each call, so a level change takes effect on the next pick.
            List<GardenFlowerModel> flowers = GardenFlowersCollectionModel.GetFlowers(ServiceLocator.Get<GoopGardenModel>().GardenLevel);
            // RandomUtils.ChooseRandom picks one model and its Order is returned. An empty list
            // gives 0 here and InvalidGardenLevel on the next line.
            flower = flowers.Count > 0 ? RandomUtils.ChooseRandom(flowers.ToArray()).Order : 0;
            return flowers.Count > 0 ? ServerErrorEnum.Success : ServerErrorEnum.InvalidGardenLevel;
        }

        /// <summary>
        /// Answers as the calls above do: NotSignedIn and NotConnectedToClan at once, every other
        /// option after serverResponseDelay, a ServerDown reply with serverBackTime.
        /// </summary>
        private void Answer(ParamsBase reply, GeneralCallback callback)
        {
            // Added here so the callers need not add it. Only ServerDown replies get it.
            if (reply.serverError == ServerErrorEnum.ServerDown)
            {
                reply.serverBackTime = serverBackTime;
            }
            // These replies run the callback synchronously, before the calling method returns, so
            // callers cannot count on the reply coming later.
            if (reply.serverError == ServerErrorEnum.NotSignedIn ||
                reply.serverError == ServerErrorEnum.NotConnectedToClan)
            {
                callback(reply);
                return;
            }
            // The reply object is built when the call is made, and the delay only postpones the
            // callback. The reply therefore reflects the options and saved state at call time.
            CoroutineUtils.DelaySeconds(GameController.Instance, () => { callback(reply); }, serverResponseDelay);
        }

        /// <summary>
        /// ContextMenu puts this entry on the asset's inspector menu. It delivers
        /// newClanMessageParams to the stored gotMessageCallback after receivingMessageDelay, so
        /// SetMessagesCallback must have set a callback before the delay ends.
        /// </summary>
        [ContextMenu("Receive New Message")]
        public void ReceiveNewMessage()
        {
            CoroutineUtils.DelaySeconds(GameController.Instance, () =>
            {
                gotMessageCallback(newClanMessageParams);
            }, receivingMessageDelay);
        }

        /// <summary>
        /// Also a context-menu entry. It stores the current time, truncated to int, in timeNow so
        /// the value can be read in the inspector.
        /// </summary>
        [ContextMenu("Get Time Now")]
        public void GetTimeNow()
        {
            timeNow = (int)TimeUtils.NowUnixTimestamp();
        }
    }
}
