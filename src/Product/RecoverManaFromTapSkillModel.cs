/*
 * Builds the skill's description from three assets: a prefix text, the mana formula's value at the
 * given level formatted by its display type, and a suffix text.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;

    /// <summary>Gives mana for each tap.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Recover Mana From Tap Skill",
        fileName = "RecoverManaFromTapSkillModel")]
    public class RecoverManaFromTapSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Evaluated at the skill level to get the mana one tap gives.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula manaPerTap;

        /// <summary>
        /// Picks how that value is formatted, such as percent, int or float.
        /// </summary>
        [SerializeField]
        private DisplayValueType manaPerTapValueType;

        /// <summary>
        /// Held as a ScriptableObject and cast to ITextModel when the description is built.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject manaPerTapPrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject manaPerTapSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            // The as-cast gives null for an asset that lacks ITextModel, and GetText then throws.
            var prefix = (manaPerTapPrefix as ITextModel).GetText();
            var suffix = (manaPerTapSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(manaPerTap.GetValue(level), manaPerTapValueType);

            // The value follows the prefix directly, and a space comes before the suffix: prefix
            // "+", value "5" and suffix "mana" give "+5 mana".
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
