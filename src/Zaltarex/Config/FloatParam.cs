/*
 * Float config keys with explicit numbers from 0 to 8; as in BoolParam, StaticValue is 0.
 */
namespace Zaltarex.Config
{
    public enum FloatParam
    {
        StaticValue = 0,
        CoinsMultiplier = 1,
        RemoveAdsPopupChance = 2,
        StarterPackDiscountFactor = 3,
        CoinsFactorMean = 4,
        CoinsFactorMin = 5,
        CoinsFactorMax = 6,
        InsufficientGemsLargetsOfferChance = 7,
        NoThanksGemsOfferChance = 8
    }
}
