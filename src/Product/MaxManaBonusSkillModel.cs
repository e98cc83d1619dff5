/*
 * Configures, describes and applies a skill that raises the mana cap. The formula value is rounded
 * to a whole number before it is shown or applied. GetBonusDescription frames the rounded value
 * with editor-set prefix and suffix texts. ApplySkill and RemoveSkill pass it to BonusesSettings
 * under the ManaCap key.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Settings;
using Product.UI;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Max Mana Bonus Skill",
        fileName = "MaxManaBonusSkillModel")]
    public class MaxManaBonusSkillModel : SkillModel
    {
        #region Editor
        [SerializeField]
        private RollingExponentialDiscreteFormula maxManaBonus;

        [SerializeField]
        private DisplayValueType maxManaBonusValueType;

        /// <summary>
        /// Needs an ITextModel asset. A failed as-cast yields null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject maxManaBonusPrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject maxManaBonusSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (maxManaBonusPrefix as ITextModel).GetText();
            var suffix = (maxManaBonusSuffix as ITextModel).GetText();
            // Rounds before formatting, so the text shows the same whole number that is applied.
            // Mathf.Round sends halves to the even integer: 12.4 gives 12, 12.5 gives 12 and 13.5
            // gives 14.
            var value = FloatParameterText.GetFloatText(Mathf.Round(maxManaBonus.GetValue(level)), maxManaBonusValueType);

            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            // Rounded the same way as in the description and RemoveSkill, so all three work with
            // one integer amount.
            var bonus = Mathf.Round(maxManaBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.ApplyBonus(BonusType.ManaCap.ToString(), bonus);
        }

        public override void RemoveSkill()
        {
            // Recomputed and rounded from the current UpgradeLevel, so it equals the applied
            // amount only if the level is unchanged.
            var bonus = Mathf.Round(maxManaBonus.GetValue(UpgradeLevel));
            BonusesSettings.Instance.RemoveBonus(BonusType.ManaCap.ToString(), bonus);
        }
    }
}
