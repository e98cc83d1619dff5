/*
 * Configures, describes and applies one skill that raises the gift monster boss chance. A linear
 * formula gives the amount for a level. GetBonusDescription wraps that amount in editor-set prefix
 * and suffix texts. ApplySkill and RemoveSkill pass the amount at the current UpgradeLevel to
 * BonusesSettings under the GiftMonsterBossChance key.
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

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Gift Monster Boss Chance Skill",
        fileName = "GiftMonsterBossChanceSkillModel")]
    public class GiftMonsterBossChanceSkillModel : SkillModel
    {
        #region Editor
        /// <summary>
        /// Yields the chance for a given level. Both the description and the bonus methods read it,
        /// so the shown and applied amounts agree at the same level.
        /// </summary>
        [SerializeField]
        private LinearDiscreteFormula giftMonsterBossChance;
        [SerializeField]
        private DisplayValueType giftMonsterBossChanceValueType;

        /// <summary>
        /// Must hold an asset that implements ITextModel. Otherwise the as-cast yields null and
        /// GetText throws a NullReferenceException.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterBossChancePrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterBossChanceSuffix;
        #endregion Editor

        /// <summary>
        /// Uses the level passed in, not UpgradeLevel, so it can describe any level. With prefix
        /// "+" and suffix "chance", a value text of "5" gives "+5 chance".
        /// </summary>
        public override string GetBonusDescription(int level)
        {
            var prefix = (giftMonsterBossChancePrefix as ITextModel).GetText();
            var suffix = (giftMonsterBossChanceSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(giftMonsterBossChance.GetValue(level), giftMonsterBossChanceValueType);

            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        public override void ApplySkill()
        {
            var chance = giftMonsterBossChance.GetValue(UpgradeLevel);
            BonusesSettings.Instance.ApplyBonus(BonusType.GiftMonsterBossChance.ToString(), chance);
        }

        public override void RemoveSkill()
        {
            // Recomputed from UpgradeLevel, so it matches the amount ApplySkill passed only if
            // UpgradeLevel has not changed between the two calls.
            var chance = giftMonsterBossChance.GetValue(UpgradeLevel);
            BonusesSettings.Instance.RemoveBonus(BonusType.GiftMonsterBossChance.ToString(), chance);
        }
    }
}
