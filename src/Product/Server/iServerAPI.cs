/*
 * Contract for the game's server backend. It covers setup, sign-in and account linking, player
 * data, clans and clan chat, purchase validation, inventory, gifts and garden patches. Most calls
 * return void and report their outcome through a callback argument, usually a GeneralCallback that
 * carries a ParamsBase. IsUserSignedIn and GetServerUserId answer directly, and SignOut and
 * VerifyPhone take no callback at all.
 */
using System;
using Zaltarex.Server;

namespace Product.Server
{
    public interface iServerAPI
    {

        /// <summary>
        /// Takes the database and functions URLs plus a platform version. It reports a bool through
        /// OnInitializedCallback rather than through one of the shared callback types.
        /// </summary>
        void Initialize(string databaseUrl, string functionsUrl, string platformVersion, Action<bool> OnInitializedCallback);

        bool IsUserSignedIn();

        void SignInWithCredential(object credentials, SignInCallback callback);
        void SignIn(string signInUserId, SignInCallback callback);
        void SignOut();
        void UpdateEmailAndPassword(string signInUserId, GeneralCallback callback);
        /// <summary>
        /// The default code timeout of 120000 ms is two minutes. LinkAccountWithPhone is the member
        /// that takes the verification code.
        /// </summary>
        void VerifyPhone(string phoneNumber,int verificationCodeTimeoutMS= 120000);
        void LinkAccountWithPhone(string verificationCode, GeneralCallback callback);
        void LinkAccountWithFacebook(string authToken, GeneralCallback callback);
        void LinkAccountWithGoogle(string idToken, GeneralCallback callback);
        void LinkAccountWithGooglePlay(string authCode, GeneralCallback callback);
        /// <summary>
        /// Generic linking path: the credentials are an untyped object, and the AccountLinkProvider
        /// value names the provider, as it also does for UnlinkAccountFromProvider.
        /// </summary>
        void LinkAccountWithCredentials(object credentials, AccountLinkProvider provider, GeneralCallback callback);
        void UnlinkAccountFromProvider(AccountLinkProvider provider, GeneralCallback callback);


        void DeletePlayer(string signInUserId,bool freeEmailBeforeDeletion, GeneralCallback callback);
        string GetServerUserId();

        void SetUserInfo(UserInfoParams userInfoParams, SetUserInfoCallback callback);
        /// <summary>
        /// lastModified is an int here, as it is in GetClanDetailsById and SaveInventory.
        /// </summary>
        void GetUserInfo(int lastModified,string signInUserId, GeneralCallback callback);

        void GetUserToken(GetUserTokenCallback callback);

        void CreateClan(ClanParams clanParams, bool useUserCountryCode, GeneralCallback callback);
        void UpdateClanDetails(ClanParams clanParams, int updateMask, GeneralCallback callback);
        void SearchClans(GeneralCallback callback);
        void JoinClan(string clanId, GeneralCallback callback);
        void LeaveClan(string clanId, GeneralCallback callback);
        void PromoteClanPlayer(string clanId, string promotedUserId, GeneralCallback callback);
        void TransferClanToMember(string clanId, string promotedUserId, GeneralCallback callback);
        void DemoteClanPlayer(string clanId, string demotedUserId, GeneralCallback callback);

        

        /// <summary>
        /// Takes a GotMessageCallback for the given clan id; SendMessageToClan and GetClanMessages
        /// each use their own callback types as well.
        /// </summary>
        void SetMessagesCallback(string clanId, GotMessageCallback callback);
        void SendMessageToClan(string clanId, ClanMessageParams clanMessageParams, SendMessageCallback callback);
        void GetClanMessages(string clanId, GetClanMessagesCallback callback);


        void GetClanDetailsById(string clanId, int lastModified, GeneralCallback callback);
        void GetClanDetailsByCode(string clanCode, GeneralCallback callback);

        /// <summary>
        /// Reports points, taps and hits as separate ints, together with the challenge duration.
        /// </summary>
        void ContributeToClanChallenge(string clanId, int points, int taps, int hits,int challengeDuration, GeneralCallback callback);
        void PayToUnlockClanChallenge(string clanId, GeneralCallback callback);
        void PayToUnlockPlayerChallenge(string clanId, GeneralCallback callback);

        void GetClansLeaderboard(GeneralCallback callback);
        void KickPlayerFromClan(string clanId, string serverId, GeneralCallback callback);
        void SendGiftToClanPlayers(string clanId, GeneralCallback callback);



        /// <summary>
        /// Every purchase detail, including currency and price, is passed as a string; isRestoring
        /// and adTrackingEnabled are flags.
        /// </summary>
        void ValidateIAP(string transactionId,string receipt, string currency, string price, bool isRestoring,bool adTrackingEnabled, GeneralCallback callback);

        /// <summary>
        /// Saves one InventoryType at a time as a string of data, while GetInventory takes no kind
        /// argument.
        /// </summary>
        void SaveInventory(InventoryType inventoryType, string data, int lastModified, GeneralCallback callback);
        void GetInventory(GeneralCallback callback);

        void GetEventsDetails(GeneralCallback callback);
        void ClaimGift(string giftKey, GeneralCallback callback);
        void ClaimDailyGift(int claimDay, GeneralCallback callback);


        /// <summary>
        /// The four garden patch calls identify a patch by int number. UnlockPatch and
        /// SpeedUpHarvest also send a price or cost from the caller.
        /// </summary>
        void UnlockPatch(int patchNumber, int price, GeneralCallback callback);
        void AssignGoopToPatch(int patch, int goop, GeneralCallback callback);
        void ClaimPatchReward(int patch, GeneralCallback callback);
        void SpeedUpHarvest(int patchNumber, int cost, GeneralCallback callback);
    }
}
