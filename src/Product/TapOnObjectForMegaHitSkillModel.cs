/*
 * Describes a skill from assets set in the inspector: GetBonusDescription evaluates the damage
 * formula at the given level, formats it by the chosen display type and wraps it in two text
 * assets. The show interval range is only exposed here for other code to read.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;
    using static Zaltarex.Utils.MathsUtils;

    /// <summary>
    /// Shows an object to tap for a mega hit at random intervals. ActiveSkillsController reads the show
    /// interval.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Tap On Object For Mega Hit Skill",
        fileName = "TapOnObjectForMegaHitSkillModel")]
    public class TapOnObjectForMegaHitSkillModel : SkillModel
    {
        #region Editor
        [SerializeField]
        private RollingExponentialDiscreteFormula megaHitDamage;

        [SerializeField]
        private DisplayValueType megaHitDamageValueType;

        /// <summary>
        /// Both text fields must hold assets implementing ITextModel; for any other asset the as
        /// casts in GetBonusDescription give null.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject megaHitDamagePrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject megaHitDamageSuffix;

        [SerializeField]
        private FloatRange showTimeInterval;
        public FloatRange ShowTimeInterval { get { return showTimeInterval; } }
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (megaHitDamagePrefix as ITextModel).GetText();
            var suffix = (megaHitDamageSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(megaHitDamage.GetValue(level), megaHitDamageValueType);

            // The prefix is joined straight to the value and a space comes before the suffix:
            // prefix "A", 1.5 shown as Percent and suffix "B" give "A150% B".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }
    }
}
