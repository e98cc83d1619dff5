/*
 * Describes a gift monster gold-per-tap multiplier and exposes it for the current level.
 * ApplySkill and RemoveSkill are empty and write nothing to BonusesSettings. The value reaches the
 * game only where a caller reads GetGoldPerTapMultiplier.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Gift Monster Tap For Gold Skill",
        fileName = "GiftMonsterTapForGoldSkillModel")]
    public class GiftMonsterTapForGoldSkillModel : SkillModel
    {
        #region Editor
        [SerializeField]
        private RollingExponentialDiscreteFormula giftMonsterGoldPerTap;
        [SerializeField]
        private DisplayValueType giftMonsterGoldPerTapValueType;

        /// <summary>
        /// Both text fields must implement ITextModel, since a failed as-cast gives null and
        /// GetText would then throw.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterGoldPerTapPrefix;
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject giftMonsterGoldPerTapSuffix;
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (giftMonsterGoldPerTapPrefix as ITextModel).GetText();
            var suffix = (giftMonsterGoldPerTapSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(giftMonsterGoldPerTap.GetValue(level), giftMonsterGoldPerTapValueType);

            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        /// <summary>
        /// Applying or removing this skill changes no shared bonus state.
        /// </summary>
        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }

        /// <summary>
        /// Reads UpgradeLevel at call time, so the result follows level changes without any reapply
        /// step.
        /// </summary>
        public float GetGoldPerTapMultiplier()
        {
            return giftMonsterGoldPerTap.GetValue(UpgradeLevel);
        }
    }
}
