/*
 * Result codes for server calls. Only Success has an explicit number (0). Each later member is one
 * above the member before it, so inserting a member renumbers everything after it.
 */
namespace Product.Server
{
    public enum ServerErrorEnum
    {
        Success = 0,
        NotSignedIn,
        GeneralError,
        NotConnectedToClan,
        StageToLowToJoinClan,
        ClanNotFound,
        MaxUsersReached,
        ClanNotOwner,
        ChallengeDidNotReach,
        VerificationError,
        ChallengeIsLocked,
        ChallengeIsAlreadyOpen,
        ChallengeAlreadyReached,
        AlreadyAssociatedToClan,
        UserIsOwner,
        PermissionError,
        ServerDown,
        VersionTooLow,
        InvalidParameter,
        ValidationFailed,
        ValidationFailedVIP,
        AlreadyOwned,
        DuplicatePurchase,
        DuplicatePurchaseVIP,
        ContactSupport,
        FutureClock,
        /// <summary>
        /// SuccessNotModified is 26, not 0, so a test for Success alone does not match it.
        /// </summary>
        SuccessNotModified,
        AlreadyLinkedToAnotherAccount,
        UdidDoesntMatch,
        InvalidDailyGiftClaimDay,
        AlreadyClaimedGiftDay,
        KickedFromClan,
        LeftClan,
        /// <summary>
        /// The garden patch codes run from AlreadyAssignedPatch at 33 to InvalidGardenLevel at 39.
        /// </summary>
        AlreadyAssignedPatch,
        NoGoopInPatch,
        PatchTimerStillActive,
        PatchIsLocked,
        AlreadyUnlockedPatch,
        PreviousPatchLocked,
        InvalidGardenLevel,
        GoopNotFound,
        FutureLastModified
    };
}
