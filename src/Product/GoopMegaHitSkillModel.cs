/*
 * Describes a goop mega hit skill and exposes its damage multiplier plus two timing settings.
 * ApplySkill and RemoveSkill do nothing. The effect reaches the game only through callers of
 * GetDamageMultiplier, which uses the current UpgradeLevel, and of ShowTimeInterval and
 * ShowDuration.
 */
namespace Product
{
    using Zaltarex.UI;
    using Zaltarex.Math;
    using Zaltarex.Utils;
    using Product.UI;
    using UnityEngine;
    using static Zaltarex.Utils.MathsUtils;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Goop Mega Hit Skill",
        fileName = "GoopMegaHitSkillModel")]
    public class GoopMegaHitSkillModel : SkillModel
    {
        #region Editor
        [SerializeField]
        private RollingExponentialDiscreteFormula goopDamage;

        [SerializeField]
        private DisplayValueType goopDamageValueType;

        /// <summary>
        /// Must implement ITextModel, or the as-cast gives null and GetText throws.
        /// </summary>
        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject goopDamagePrefix;

        [ImplementsAllInterfaces(new[] { typeof(ITextModel) })]
        [SerializeField]
        private ScriptableObject goopDamageSuffix;


        /// <summary>
        /// An editor-set range returned as is. This class does not check its bounds.
        /// </summary>
        [SerializeField]
        private FloatRange showTimeInterval;
        public FloatRange ShowTimeInterval{get{return showTimeInterval;}}

        /// <summary>
        /// Editor-set duration exposed read-only. Nothing here checks that it is positive.
        /// </summary>
        [SerializeField]
        private float showDuration;
        public float ShowDuration { get { return showDuration; } }
        #endregion Editor

        public override string GetBonusDescription(int level)
        {
            var prefix = (goopDamagePrefix as ITextModel).GetText();
            var suffix = (goopDamageSuffix as ITextModel).GetText();
            var value = FloatParameterText.GetFloatText(goopDamage.GetValue(level), goopDamageValueType);

            return string.Format("{0}{1} {2}", prefix, value, suffix);
        }

        /// <summary>
        /// Leaves shared bonus state untouched. The effect depends entirely on callers reading
        /// GetDamageMultiplier.
        /// </summary>
        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }

        /// <summary>
        /// Uses UpgradeLevel at call time, so a level change shows up on the next call.
        /// </summary>
        public float GetDamageMultiplier()
        {
            return goopDamage.GetValue(UpgradeLevel);
        }
    }
}
