/*
 * Four challenge outcomes or play options, numbered 0 to 3 by position.
 */
namespace Product.UI
{
    public enum ClanChallengeState
    {
        ChallengeLost,
        ChallengeWon,
        CanPlayForFree,
        CanPayToPlay
    }
}
