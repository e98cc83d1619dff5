using System;

namespace Zaltarex.Math
{
    /// <summary>A value per level that grows by the same factor at each level.</summary>
    [Serializable]
    public class RollingExponentialDiscreteFormula
    {
        public float baseValue;
        public float factor = 1f;

        public float GetValue(int level)
        {
            return baseValue * (float)System.Math.Pow(factor, level);
        }
    }
}
