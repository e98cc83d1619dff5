using System;
using Zaltarex;

namespace Product.Parameters
{
    /// <summary>
    /// The price of a hero's levels: the level bought at level costs baseCost × growth^level, and a bulk
    /// purchase pays for each of its levels.
    /// </summary>
    [Serializable]
    public class HeroUpgradeCostFormula : FormulaBase<BigInt>
    {
        public long baseCost;
        public float growth = 1f;

        /// <summary>
        /// The price of count levels bought from level.
        /// </summary>
        public BigInt GetValue(int level, int count = 1)
        {
            BigInt cost = 0;
            for (int i = level; i < level + count; i++)
                cost += new BigInt(new System.Numerics.BigInteger(baseCost * System.Math.Pow(growth, i)));
            return cost;
        }
    }
}
