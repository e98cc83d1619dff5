/*
 * Configures, describes and applies a skill that boosts mana regeneration. A rolling exponential
 * formula gives the bonus per level. GetBonusDescription shows that bonus between editor-set
 * prefix and suffix texts. ApplySkill and RemoveSkill pass the bonus for the current UpgradeLevel
 * to BonusesSettings under the ManaRegeneration key.
 */
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product
{
    using Zaltarex.Math;
    using Product.Settings;
    using Product.UI;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Mana Regeneration Bonus Skill",
        fileName = "ManaRegenerationBonusSkillModel")]
    public class ManaRegenerationBonusSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Read at the requested level for descriptions and at UpgradeLevel for the bonus methods,
        /// so a shown preview can differ from the live value.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula manaRegenerationBonus;

        [SerializeField]
        private DisplayValueType manaRegenerationBonusValueType;

        /// <summary>
        /// Must hold an ITextModel asset. Otherwise the as-cast gives null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject manaRegenerationBonusPrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject manaRegenerationBonusSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (manaRegenerationBonusPrefix as ITextModel).GetText();
            var suffix = (manaRegenerationBonusSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(manaRegenerationBonus.GetValue(level), manaRegenerationBonusValueType);

            // Prefix touches the value, and a single space precedes the suffix: "+", "3" and
            // "mana/s" give "+3 mana/s".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var bonus = manaRegenerationBonus.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.ManaRegeneration.ToString(), bonus);
        }

        public override void RemoveSkill()
        {
            // Uses the current UpgradeLevel again, so it matches the applied bonus only if that
            // level has not changed since ApplySkill.
            var bonus = manaRegenerationBonus.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.ManaRegeneration.ToString(), bonus);
        }
    }
}
