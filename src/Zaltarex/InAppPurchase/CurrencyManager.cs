using Zaltarex.Messages;

namespace Zaltarex.InAppPurchase
{
    /// <summary>
    /// The player's balances of the whole-number currencies, kept in GameState with their earned and
    /// spent totals; coins, a big amount, as the pairs Coins/CoinsMille, TotalCoinsEarned/..Mille and
    /// TotalCoinsSpent/..Mille (BigInt.FromPair). Every change dispatches CurrencyBalanceChangedMessage.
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
                    // Past int range the coins read as int.MaxValue.
                    BigInt coins = GetBigIntBalance(currency);
                    return coins > int.MaxValue ? int.MaxValue : (int)coins;
            }
        }

        public static BigInt GetBigIntBalance(Currency currency)
        {
            GameState state = GameState.Instance;
            return currency == Currency.Coins ? BigInt.FromPair(state.Coins, state.CoinsMille) : GetBalance(currency);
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
                    ChangeCoins(amount, false);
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
                    ChangeCoins(amount, true);
                    break;
            }
            GlobalMessagesHub.Instance.Dispatch(new CurrencyBalanceChangedMessage(currency));
            return true;
        }

        /// <summary>SpendAmount for an amount that may pass int range (coins).</summary>
        public static bool SpendBigIntAmount(Currency currency, BigInt amount)
        {
            if (currency != Currency.Coins)
                return SpendAmount(currency, (int)amount);
            if (GetBigIntBalance(currency) < amount)
                return false;
            ChangeCoins(amount, true);
            GlobalMessagesHub.Instance.Dispatch(new CurrencyBalanceChangedMessage(currency));
            return true;
        }

        /// <summary>Adds amount to the coins and the earned total, or takes it from the coins into the spent total.</summary>
        private static void ChangeCoins(BigInt amount, bool spend)
        {
            GameState state = GameState.Instance;
            uint mille;
            BigInt coins = BigInt.FromPair(state.Coins, state.CoinsMille);
            state.Coins = (spend ? coins - amount : coins + amount).ToPair(out mille);
            state.CoinsMille = mille;
            if (spend)
            {
                state.TotalCoinsSpent = (BigInt.FromPair(state.TotalCoinsSpent, state.TotalCoinsSpentMille) + amount).ToPair(out mille);
                state.TotalCoinsSpentMille = mille;
            }
            else
            {
                state.TotalCoinsEarned = (BigInt.FromPair(state.TotalCoinsEarned, state.TotalCoinsEarnedMille) + amount).ToPair(out mille);
                state.TotalCoinsEarnedMille = mille;
            }
        }
    }
}
