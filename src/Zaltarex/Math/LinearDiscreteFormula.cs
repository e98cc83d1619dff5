using System;

namespace Zaltarex.Math
{
    /// <summary>A value per level that grows by the same step at each level.</summary>
    [Serializable]
    public class LinearDiscreteFormula
    {
        public float baseValue;
        public float step;

        public float GetValue(int level)
        {
            return baseValue + step * level;
        }
    }
}
