/*
 * Configures, describes and applies a skill that adds goop damage. Its formula value feeds both
 * the description and the amount that ApplySkill and RemoveSkill pass to BonusesSettings. That
 * amount is stored under the PetDamage key.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.Settings;
    using Product.UI;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Goop Damage Bonus Skill",
        fileName = "GoopDamageBonusSkillModel")]
    public class GoopDamageBonusSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Yields the damage bonus for a level. The description reads it at the caller's level, the
        /// bonus methods at UpgradeLevel.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula goopDamage;
        [SerializeField]
        private DisplayValueType goopDamageValueType;

        /// <summary>
        /// Needs an ITextModel asset. A failed as-cast gives null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject goopDamagePrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject goopDamageSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (goopDamagePrefix as ITextModel).GetText();
            var suffix = (goopDamageSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(goopDamage.GetValue(level), goopDamageValueType);

            // Formats as prefix joined to value, then a space and the suffix: "+", "10" and
            // "damage" give "+10 damage".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var damage = goopDamage.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.PetDamage.ToString(), damage);
        }

        public override void RemoveSkill()
        {
            // Recomputed from UpgradeLevel, so it equals the applied amount only if the level is
            // unchanged since ApplySkill.
            var damage = goopDamage.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.PetDamage.ToString(), damage);
        }
    }
}
