/*
 * Boolean config keys with explicit numbers: StaticValue is 0 and the rest run from 1 to 11.
 */
namespace Zaltarex.Config
{
    public enum BoolParam
    {
        StaticValue = 0,

        /// <summary>
        /// Because the numbers are fixed, reordering the members keeps each key's value.
        /// </summary>
        ApprovePurchasesWhenServerIsDown = 1,
        EnableMoreFromZaltarexNotification = 2,
        EnableDiscountNotifications = 3,
        TutorialDisableTabs = 4,
        GiveRvOption = 5,
        GiveGemsOption = 6,
        GiveCoinsOption = 7,
        GiveIAPOption = 8,
        EnableTournament = 9,
        RandomCoinsFactor = 10,
        AlternativeFormula = 11
    }
}
