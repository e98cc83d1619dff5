using Zaltarex.Messages;

namespace Zaltarex.InAppPurchase
{
    /// <summary>
    /// The player's balances of the whole-number currencies, kept in GameState with their earned and
    /// spent totals. Every change dispatches CurrencyBalanceChangedMessage.
    /// </summary>
    public static class CurrencyManager
    {
        public static int GetBalance(Currency currency)
        {
            GameState state = GameState.Instance;
            switch (currency)
            {
                case Currency.Gems:
                    return (int)state.Gems;
                case Currency.PrestigePoints:
                    return (int)state.PrestigePoints;
                case Currency.SkillPoints:
                    return (int)state.SkillPoints;
                case Currency.GoopPoints:
                    return (int)state.GoopPoints;
                default:
                    return (int)state.Coins;
            }
        }

        /// <summary>Adds amount to the balance and to the earned total. isFree marks an amount that no money paid for.</summary>
        public static void EarnAmount(Currency currency, int amount, bool isFree = false)
        {
            GameState state = GameState.Instance;
            uint value = (uint)amount;
            switch (currency)
            {
                case Currency.Gems:
                    state.Gems += value;
                    state.TotalGemsEarned += value;
                    break;
                case Currency.PrestigePoints:
                    state.PrestigePoints += value;
                    state.TotalPrestigePointsEarned += value;
                    break;
                case Currency.SkillPoints:
                    state.SkillPoints += value;
                    state.TotalSkillPointsEarned += value;
                    break;
                case Currency.GoopPoints:
                    state.GoopPoints += value;
                    state.TotalGoopPointsEarned += value;
                    break;
                default:
                    state.Coins += value;
                    state.TotalCoinsEarned += value;
                    break;
            }
            GlobalMessagesHub.Instance.Dispatch(new CurrencyBalanceChangedMessage(currency));
        }

        /// <summary>Takes amount from the balance; false, and nothing taken, when the balance is short.</summary>
        public static bool SpendAmount(Currency currency, int amount)
        {
            if (GetBalance(currency) < amount)
                return false;
            GameState state = GameState.Instance;
            uint value = (uint)amount;
            switch (currency)
            {
                case Currency.Gems:
                    state.Gems -= value;
                    state.TotalGemsSpent += value;
                    break;
                case Currency.PrestigePoints:
                    state.PrestigePoints -= value;
                    state.TotalPrestigePointsSpent += value;
                    break;
                case Currency.SkillPoints:
                    state.SkillPoints -= value;
                    state.TotalSkillPointsSpent += value;
                    break;
                case Currency.GoopPoints:
                    state.GoopPoints -= value;
                    state.TotalGoopPointsSpent += value;
                    break;
                default:
                    state.Coins -= value;
                    state.TotalCoinsSpent += value;
                    break;
            }
            GlobalMessagesHub.Instance.Dispatch(new CurrencyBalanceChangedMessage(currency));
            return true;
        }
    }
}
