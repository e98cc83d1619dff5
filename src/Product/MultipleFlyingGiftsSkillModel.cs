/*
 * Configures, describes and applies a skill that raises the chance of multiple flying gifts. A
 * linear formula gives the chance for a level. GetBonusDescription shows that chance between
 * editor-set prefix and suffix texts. ApplySkill and RemoveSkill hand the chance at the current
 * UpgradeLevel to BonusesSettings under the MultipleFlyingGiftChance key.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using UnityEngine;
    using Product.Settings;
    using Product.UI;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Multiple Flying Gifts Skill",
        fileName = "MultipleFlyingGiftsSkillModel")]
    public class MultipleFlyingGiftsSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Evaluated at the caller's level for text and at UpgradeLevel for the live bonus, so both
        /// agree only when the levels match.
        /// </summary>
        [SerializeField]
        private LinearDiscreteFormula multipleFlyingGiftsChance;

        [SerializeField]
        private DisplayValueType multipleFlyingGiftsChanceValueType;

        /// <summary>
        /// Must implement ITextModel. Otherwise the as-cast yields null and GetText throws a
        /// NullReferenceException.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject multipleFlyingGiftsChancePrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject multipleFlyingGiftsChanceSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (multipleFlyingGiftsChancePrefix as ITextModel).GetText();
            var suffix = (multipleFlyingGiftsChanceSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(multipleFlyingGiftsChance.GetValue(level), multipleFlyingGiftsChanceValueType);

            // The prefix sits right before the value, with one space before the suffix: "+", "5"
            // and "gift chance" give "+5 gift chance".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var chance = multipleFlyingGiftsChance.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.MultipleFlyingGiftChance.ToString(), chance);
        }

        public override void RemoveSkill()
        {
            // Recomputed from UpgradeLevel, so it matches what ApplySkill passed only if
            // UpgradeLevel is unchanged between the calls.
            var chance = multipleFlyingGiftsChance.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.MultipleFlyingGiftChance.ToString(), chance);
        }
    }
}
