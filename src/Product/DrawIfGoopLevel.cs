using UnityEngine;

using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product
{
    /// <summary>
    /// Checks the given <see cref="IGoopModel"/> to see how its level compares to a
    /// given level.
    /// </summary>
    public class DrawIfGoopLevel : ShouldDrawBase
    {
        /// <summary>
        /// The goop to use for comparison to the level.
        /// </summary>
        [ImplementsAllInterfaces(typeof(IGoopModel))]
        [SerializeField] Object goopModel;
        /// <summary>
        /// The level the <see cref="IGoopModel"/>'s level is compared to.
        /// </summary>
        [SerializeField] int level;
        /// <summary>
        /// Type of comparison used to compare the given level and the level of the <see cref="IGoopModel"/>.
        /// </summary>
        [SerializeField] Comparison comparison;
        /// <summary>
        /// True to draw, if the comparison is true; false to draw, if the comparison is false.
        /// </summary>
        [SerializeField] bool drawIfComparisonTrue = true;

        public override bool ShouldDraw(object message = null)
        {
            // Throws if goopModel is unassigned or is not an IGoopModel.
            int shardLvl = (goopModel as IGoopModel).Level;
            bool comparisonTrue = false;

            // Any comparison value not listed leaves comparisonTrue false, and the result then
            // depends only on drawIfComparisonTrue.
            switch (comparison)
            {
                case Comparison.Equal:
                    comparisonTrue = shardLvl == level;
                    break;
                case Comparison.LessThanOrEqual:
                    comparisonTrue = shardLvl <= level;
                    break;
                case Comparison.LessThan:
                    comparisonTrue = shardLvl < level;
                    break;
                case Comparison.GreaterThanOrEqual:
                    comparisonTrue = shardLvl >= level;
                    break;
                case Comparison.GreaterThan:
                    comparisonTrue = shardLvl > level;
                    break;
            }
            return comparisonTrue == drawIfComparisonTrue;
        }
    }
}
