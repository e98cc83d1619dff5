using Zaltarex;
using Zaltarex.InAppPurchase;

namespace Product
{
    /// <summary>
    /// The currency balances as the game's own code reaches them (CurrencyManager).
    /// </summary>
    public static class GameCurrencyManager
    {
        public static bool SpendBigIntAmount(Currency currency, BigInt amount)
        {
            return CurrencyManager.SpendBigIntAmount(currency, amount);
        }
    }
}
