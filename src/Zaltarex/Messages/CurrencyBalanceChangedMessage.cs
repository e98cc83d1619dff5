/*
 * Carries the currency whose balance changed; it is set once in the constructor and only read
 * afterwards through Currency.
 */
namespace Zaltarex.Messages
{
    /// <summary>Sent after a balance changed.</summary>
    public class CurrencyBalanceChangedMessage
    {
        private readonly Currency currency;

        public CurrencyBalanceChangedMessage(Currency currency)
        {
            this.currency = currency;
        }

        public Currency Currency => currency;
    }
}
