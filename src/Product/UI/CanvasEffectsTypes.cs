/*
 * Canvas effect kinds numbered 0 to 4 by position, with NewMaxStage last.
 */
namespace Product.UI
{
    public enum CanvasEffectsTypes
    {
        Boss,
        GiftMonster,
        CriticalHit,
        JoinedTournament,

        NewMaxStage,
    }
}
