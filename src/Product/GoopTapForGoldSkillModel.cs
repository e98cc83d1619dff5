/*
 * Describes a goop tap-for-gold skill and exposes its monster gold multiplier and timing settings.
 * ApplySkill and RemoveSkill are empty, so nothing goes to BonusesSettings. The multiplier takes
 * effect only where a caller reads GetMonsterGoldMultiplier, which uses the current UpgradeLevel,
 * together with ShowTimeInterval and ShowDuration.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;
    using static Zaltarex.Utils.MathsUtils;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Goop Tap For Gold Skill",
        fileName = "GoopTapForGoldSkillModel")]
    public class GoopTapForGoldSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// One formula serves both purposes: the description at any requested level and
        /// GetMonsterGoldMultiplier at UpgradeLevel.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula monsterGoldMultiplier;

        [SerializeField]
        private DisplayValueType monsterGoldMultiplierValueType;

        /// <summary>
        /// Needs an ITextModel asset. Otherwise the as-cast gives null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject monsterGoldMultiplierPrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject monsterGoldMultiplierSuffix;

        /// <summary>
        /// Editor-set range exposed unchanged. No bounds are checked here.
        /// </summary>
        [SerializeField]
        private FloatRange showTimeInterval;
        public FloatRange ShowTimeInterval { get { return showTimeInterval; } }

        [SerializeField]
        private float showDuration;
        public float ShowDuration { get { return showDuration; } }
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (monsterGoldMultiplierPrefix as ITextModel).GetText();
            var suffix = (monsterGoldMultiplierSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(monsterGoldMultiplier.GetValue(level), monsterGoldMultiplierValueType);

            // The prefix joins the value directly and a space comes before the suffix: "x", "3"
            // and "gold" give "x3 gold".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }

        /// <summary>
        /// Read fresh on each call, so a new UpgradeLevel takes effect without any apply step.
        /// </summary>
        public float GetMonsterGoldMultiplier()
        {
            return monsterGoldMultiplier.GetValue(UpgradeLevel);
        }
    }
}
