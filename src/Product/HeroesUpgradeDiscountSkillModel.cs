/*
 * Configures, describes and applies a skill that discounts hero upgrades. The discount formula is
 * evaluated at a requested level for the text, which sits between editor-set prefix and suffix.
 * ApplySkill and RemoveSkill evaluate it at UpgradeLevel and pass the result to BonusesSettings
 * under the AllHeroesCost key.
 */
namespace Product
{
    using Zaltarex.Math;
    using Zaltarex.UI;
    using Zaltarex.Utils;
    using Product.Settings;
    using Product.UI;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Heroes Upgrade Discount Skill",
        fileName = "HeroesUpgradeDiscountSkillModel")]
    public class HeroesUpgradeDiscountSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Yields the discount for a level. The same formula backs both the text and the applied
        /// bonus.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula upgradeDiscount;

        [SerializeField]
        private DisplayValueType upgradeDiscountValueType;

        /// <summary>
        /// Needs an asset implementing ITextModel. A failed as-cast gives null, and GetText then
        /// throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject upgradeDiscountPrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject upgradeDiscountSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (upgradeDiscountPrefix as ITextModel).GetText();
            var suffix = (upgradeDiscountSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(upgradeDiscount.GetValue(level), upgradeDiscountValueType);

            // Prefix and value are joined directly, and a space separates the suffix: "-", "10"
            // and "upgrade cost" give "-10 upgrade cost".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var discount = upgradeDiscount.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.AllHeroesCost.ToString(), discount);
        }

        public override void RemoveSkill()
        {
            // Recomputed from UpgradeLevel, so it equals the amount ApplySkill passed only if the
            // level is unchanged in between.
            var discount = upgradeDiscount.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.AllHeroesCost.ToString(), discount);
        }
    }
}
