/*
 * Configures, describes and applies a skill that raises damage for all heroes. The formula value
 * at the requested level is shown between editor-set prefix and suffix texts. ApplySkill and
 * RemoveSkill pass the value at UpgradeLevel to BonusesSettings under the AllHeroDamage key.
 */
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product
{
    using Zaltarex.Math;
    using UnityEngine;
    using Product.Settings;
    using Product.UI;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Heroes Damage Bonus Skill",
        fileName = "HeroesDamageBonusSkillModel")]
    public class HeroesDamageBonusSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Shared by the description and the bonus methods, so the text and the bonus agree
        /// whenever both use the same level.
        /// </summary>
        [SerializeField]
        private RollingExponentialDiscreteFormula allHeroesDamage;

        [SerializeField]
        private DisplayValueType allHeroesDamageValueType;

        /// <summary>
        /// Both text fields must hold ITextModel assets. Otherwise the as-cast returns null and
        /// GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject allHeroesDamagePrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject allHeroesDamageSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (allHeroesDamagePrefix as ITextModel).GetText();
            var suffix = (allHeroesDamageSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(allHeroesDamage.GetValue(level), allHeroesDamageValueType);

            // Gives prefix plus value, then a space and the suffix: "+", "20" and "hero damage"
            // give "+20 hero damage".
            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var damage = allHeroesDamage.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.AllHeroDamage.ToString(), damage);
        }

        public override void RemoveSkill()
        {
            // Evaluated again at the current UpgradeLevel, so it only matches the applied amount
            // if that level has not moved since ApplySkill.
            var damage = allHeroesDamage.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.AllHeroDamage.ToString(), damage);
        }
    }
}
