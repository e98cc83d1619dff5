/*
 * Configures, describes and applies a skill that adds to the gold boost effect. The multiplier
 * formula feeds two things: the text from GetBonusDescription, built from editor-set prefix and
 * suffix, and the amount that ApplySkill and RemoveSkill hand to BonusesSettings under the
 * GoldBoostEffect key.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product
{
    using Product.Settings;
    using Product.UI;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Gold Boost Gold Bonus Skill",
        fileName = "GoldBoostGoldBonusSkillModel")]
    public class GoldBoostGoldBonusSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Read at the caller's level for descriptions and at UpgradeLevel for the live bonus, so a
        /// previewed level and the applied value can differ.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula goldBoostGoldMultiplier;
        [SerializeField]
        private DisplayValueType goldBoostGoldMultiplierValueType;

        /// <summary>
        /// Must implement ITextModel. Otherwise the as-cast yields null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject goldBoostGoldMultiplierPrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject goldBoostGoldMultiplierSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (goldBoostGoldMultiplierPrefix as ITextModel).GetText();
            var suffix = (goldBoostGoldMultiplierSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(goldBoostGoldMultiplier.GetValue(level), goldBoostGoldMultiplierValueType);

            // The prefix sits directly before the value, and one space precedes the suffix: "x",
            // "2" and "gold" give "x2 gold".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var effect = goldBoostGoldMultiplier.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.GoldBoostEffect.ToString(), effect);
        }

        public override void RemoveSkill()
        {
            // Recomputed from UpgradeLevel, so it matches the applied amount only if the level has
            // not changed since ApplySkill.
            var effect = goldBoostGoldMultiplier.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.GoldBoostEffect.ToString(), effect);
        }
    }
}
