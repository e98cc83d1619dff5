/*
 * Configures, describes and applies a skill that raises the heroes boost damage effect. The
 * multiplier formula drives two things: GetBonusDescription, which frames the value with
 * editor-set prefix and suffix texts, and the amount that ApplySkill and RemoveSkill pass to
 * BonusesSettings under the HeroesBoostEffect key.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;
    using Product.Settings;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Heroes Boost Damage Bonus Skill",
        fileName = "HeroesBoostDamageBonusSkillModel")]
    public class HeroesBoostDamageBonusSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Evaluated at the caller's level for text and at UpgradeLevel for the live bonus, so a
        /// preview can differ from what is applied.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula heroesBoostDamageMultiplier;

        [SerializeField]
        private DisplayValueType heroesBoostDamageMultiplierValueType;

        /// <summary>
        /// Must implement ITextModel. A failed as-cast yields null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject heroesBoostDamageMultiplierPrefix;
        
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject heroesBoostDamageMultiplierSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (heroesBoostDamageMultiplierPrefix as ITextModel).GetText();
            var suffix = (heroesBoostDamageMultiplierSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(heroesBoostDamageMultiplier.GetValue(level), heroesBoostDamageMultiplierValueType);

            // Puts prefix and value together with no gap, then a space and the suffix: "x", "1.5"
            // and "damage" give "x1.5 damage".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var effect = heroesBoostDamageMultiplier.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.HeroesBoostEffect.ToString(), effect);
        }

        public override void RemoveSkill()
        {
            // Recomputes from the current UpgradeLevel, so it matches the applied amount only if
            // the level is unchanged since ApplySkill.
            var effect = heroesBoostDamageMultiplier.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.HeroesBoostEffect.ToString(), effect);
        }
    }
}
