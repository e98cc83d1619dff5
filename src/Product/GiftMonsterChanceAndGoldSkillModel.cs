/*
 * Configures, describes and applies a skill with two effects: a gift monster chance from a linear
 * formula and a gift monster gold amount from a rolling exponential formula. Each effect has its
 * own display type and its own prefix and suffix texts. GetBonusDescription formats each effect as
 * a separate line. ApplySkill and RemoveSkill pass both amounts for the current UpgradeLevel to
 * BonusesSettings under the GiftMonsterChance and GiftMonsterGold keys.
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

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Gift Monster Chance And Gold Skill",
        fileName = "GiftMonsterChanceAndGoldSkillModel")]
    public class GiftMonsterChanceAndGoldSkillModel : SkillModel
    {
        #region Editor
        [SerializeField]
        private LinearDiscreteFormula giftMonsterChance;
        [SerializeField]
        private RollingExponentialDiscreteFormula giftMonsterGold;
        [SerializeField]
        private DisplayValueType giftMonsterChanceValueType;

        /// <summary>
        /// Each of the four text fields must hold an ITextModel asset. Otherwise the as-cast gives
        /// null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterChancePrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterChanceSuffix;

        [SerializeField]
        private DisplayValueType giftMonsterGoldValueType;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterGoldPrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterGoldSuffix;
        #endregion Editor

        /// <summary>
        /// Builds each line as prefix, value, a space, then suffix. It uses the given level rather
        /// than UpgradeLevel, so it can describe levels other than the current one.
        /// </summary>
        public override string GetBonusDescription(int level)
        {
            var prefixChance = (giftMonsterChancePrefix as ITextModel).GetText();
            var suffixChance = (giftMonsterChanceSuffix as ITextModel).GetText();
            var valueChance = FloatParameterText.GetFloatText(giftMonsterChance.GetValue(level), giftMonsterChanceValueType);

            var descriptionChance = string.Format("{0}{1} {2}", prefixChance, valueChance, suffixChance);

            var prefixGold = (giftMonsterGoldPrefix as ITextModel).GetText();
            var suffixGold = (giftMonsterGoldSuffix as ITextModel).GetText();
            var valueGold = FloatParameterText.GetFloatText(giftMonsterGold.GetValue(level), giftMonsterGoldValueType);

            var descriptionGold = string.Format("{0}{1} {2}", prefixGold, valueGold, suffixGold);
            // Joins the two lines with the platform newline ("\r\n" on Windows, "\n" elsewhere),
            // chance line first. For example, "+5 chance" and "x2 gold" end up on two separate
            // lines.
            return string.Format("{0}{1}{2}", descriptionChance, System.Environment.NewLine, descriptionGold);
        }

        public override void ApplySkill()
        {
            // Chance and gold go to separate bonus keys, so each amount is applied on its own.
            // Both amounts are read at the same UpgradeLevel.
            var chance = giftMonsterChance.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.GiftMonsterChance.ToString(), chance);

            var gold = giftMonsterGold.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.GiftMonsterGold.ToString(), gold);
        }

        public override void RemoveSkill()
        {
            // Recomputes both amounts from the current UpgradeLevel. They equal what ApplySkill
            // passed only if that level is unchanged since then.
            var chance = giftMonsterChance.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.GiftMonsterChance.ToString(), chance);

            var gold = giftMonsterGold.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.GiftMonsterGold.ToString(), gold);
        }
    }
}
