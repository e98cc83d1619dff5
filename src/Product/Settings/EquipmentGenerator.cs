using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.Settings
{
    /// <summary>
    /// Levels of generated equipment. At a stage the levels run from stage × levelsPerStage.min to
    /// stage × levelsPerStage.max, and never below 1.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Equipment Generator")]
    public class EquipmentGenerator : ScriptableSingleton<EquipmentGenerator>
    {
        [SerializeField]
        private MathsUtils.FloatRange levelsPerStage;

        /// <summary>The level at percent (0 to 1) of the way from the stage's lowest level to its highest.</summary>
        public static int GetEquipmentLevel(int stage, float percent)
        {
            MathsUtils.FloatRange range = Instance.levelsPerStage;
            return Mathf.Max(1, Mathf.RoundToInt(Mathf.Lerp(stage * range.min, stage * range.max, percent)));
        }
    }
}
