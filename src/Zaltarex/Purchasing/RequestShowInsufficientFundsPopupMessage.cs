namespace Zaltarex.Purchasing
{
    /// <summary>Asks for the popup telling the player how much of a currency is missing.</summary>
    public class RequestShowInsufficientFundsPopupMessage
    {
        private readonly Currency currency;
        private readonly int missingAmount;

        public RequestShowInsufficientFundsPopupMessage(Currency currency, int missingAmount)
        {
            this.currency = currency;
            this.missingAmount = missingAmount;
        }

        public Currency Currency => currency;

        public int MissingAmount => missingAmount;
    }
}
