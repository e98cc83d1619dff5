/*
 * Describes and supplies a skill-tree skill's tap damage multiplier, which a rolling exponential
 * formula gives from the skill level. GetBonusDescription builds the text for any level from two
 * editor-set text assets and the formatted multiplier. GetTapDamageMultiplier reads the skill's
 * saved upgrade level.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;

    /// <summary>
    /// Multiplies tap damage while any spell is active. ActiveSkillsController applies and removes the
    /// TapDamage bonus with GetTapDamageMultiplier, so this model registers nothing itself.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Tap Damage When Spell Active Skill",
        fileName = "TapDamageWhenSpellActiveSkillModel")]
    public class TapDamageWhenSpellActiveSkillModel : SkillModel
    {
        #region Editor
        [SerializeField]
        private RollingExponentialDiscreteFormula tapDamageMultiplier;

        [SerializeField]
        private DisplayValueType tapDamageMultiplierValueType;

        /// <summary>
        /// GetBonusDescription casts this to ITextModel to read its text.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject tapDamageMultiplierPrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject tapDamageMultiplierSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (tapDamageMultiplierPrefix as ITextModel).GetText();
            var suffix = (tapDamageMultiplierSuffix as ITextModel).GetText();
            // The true flag puts a + before a positive value: with Percent, 0.5 becomes 50, is
            // formatted as "50%", and shows as "+50%".
            var value = FloatParameterText.GetFloatText(tapDamageMultiplier.GetValue(level), tapDamageMultiplierValueType, true);

            // The prefix sits directly against the value, with one space before the suffix.
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }

        /// <summary>The multiplier at the current level; 1 means no bonus.</summary>
        public float GetTapDamageMultiplier()
        {
            // Uses the saved level, which is 0 for a locked skill.
            return tapDamageMultiplier.GetValue(UpgradeLevel);
        }
    }
}
