using System.Numerics;
using Zaltarex.Utils;

namespace Zaltarex
{
    /// <summary>A whole number without bound, for the amounts of an idle game that outgrow int.</summary>
    public struct BigInt
    {
        private readonly BigInteger value;

        public BigInt(BigInteger value)
        {
            this.value = value;
        }

        public static implicit operator BigInt(long value)
        {
            return new BigInt(value);
        }

        public static explicit operator int(BigInt amount)
        {
            return (int)amount.value;
        }

        /// <summary>
        /// The amount kept in two whole numbers, as GameState keeps coins (Coins and CoinsMille):
        /// value × 1000^mille.
        /// </summary>
        public static BigInt FromPair(uint value, uint mille)
        {
            return new BigInt(value * BigInteger.Pow(1000, (int)mille));
        }

        /// <summary>
        /// The pair FromPair reads back, with the fewest groups of three digits dropped: exact below
        /// 2^32, rounded down to the leading digits above.
        /// </summary>
        public uint ToPair(out uint mille)
        {
            BigInteger rest = value;
            for (mille = 0; rest > uint.MaxValue; mille++)
                rest /= 1000;
            return (uint)rest;
        }

        public static BigInt operator +(BigInt a, BigInt b)
        {
            return new BigInt(a.value + b.value);
        }

        public static BigInt operator -(BigInt a, BigInt b)
        {
            return new BigInt(a.value - b.value);
        }

        public static BigInt operator *(BigInt a, float factor)
        {
            return a.MultiplyAndRound(factor, RoundingMethod.Round);
        }

        public static bool operator <(BigInt a, BigInt b)
        {
            return a.value < b.value;
        }

        public static bool operator >(BigInt a, BigInt b)
        {
            return a.value > b.value;
        }

        public BigInt MultiplyAndRound(float factor, RoundingMethod rounding)
        {
            // The factor is taken as a fraction of two whole numbers, so large amounts keep every digit.
            const int SCALE = 1000000;
            BigInteger scaled = value * new BigInteger(System.Math.Round((double)factor * SCALE));
            BigInteger quotient = BigInteger.DivRem(scaled, SCALE, out BigInteger remainder);
            if (remainder.IsZero)
                return new BigInt(quotient);
            int sign = remainder.Sign;
            switch (rounding)
            {
                case RoundingMethod.Ceil:
                    return new BigInt(sign > 0 ? quotient + 1 : quotient);
                case RoundingMethod.Floor:
                    return new BigInt(sign < 0 ? quotient - 1 : quotient);
                default:
                    return new BigInt(BigInteger.Abs(remainder) * 2 >= SCALE ? quotient + sign : quotient);
            }
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
