/*
 * Grants an AllDamage bonus equal to a per-level factor times the current value of a mana cap
 * parameter, and keeps that bonus in step as the cap changes. lastAppliedManaCap records the cap
 * used in the bonus now registered, so every removal subtracts the same product that was applied.
 * ApplySkill starts listening to the cap; RemoveSkill and a prestige reset stop listening.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.UI;
using Product.Settings;
using Product.Parameters;
using DisplayValueType = Product.UI.DisplayValueType;

using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Bonus Damage From Max Mana Skill", fileName = "BonusDamageFromMaxManaSkillModel")]
    public class BonusDamageFromMaxManaSkillModel : SkillModel
    {

		[SerializeField]
		private RollingExponentialDiscreteFormula allDamageTimesManaMultiplier;

		[SerializeField]
		private DisplayValueType allDamageTimesManaMultiplierValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject allDamageTimesManaMultiplierPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject allDamageTimesManaMultiplierSuffix;

        [SerializeField]
        private SimpleModifiableFloatParameter manaCap;

        private float lastAppliedManaCap = 0f;
        protected void Awake()
        {
            lastAppliedManaCap = 0f;
            PrestigeSettings.OnBeforePrestigeReset += OnBeforePrestigeReset;
        }

        protected void OnDestroy()
        {
            PrestigeSettings.OnBeforePrestigeReset -= OnBeforePrestigeReset;
        }

        /// <summary>
        /// Stops tracking the cap and zeroes the cache but leaves the registered bonus in
        /// BonusesSettings untouched, so a later RemoveSkill removes factor times zero.
        /// </summary>
        private void OnBeforePrestigeReset()
        {
            manaCap.OnParameterChanged -= OnManaCapChanged;
            lastAppliedManaCap = 0f;
        }

        public override string GetBonusDescription(int level)
        {
            string allDamageTimesManaPrefix = (allDamageTimesManaMultiplierPrefix as ITextModel).GetText();
            string allDamageTimesManaSuffix = (allDamageTimesManaMultiplierSuffix as ITextModel).GetText();

            string allDamageTimesManaBonus = FloatParameterText.GetFloatText(allDamageTimesManaMultiplier.GetValue(level), allDamageTimesManaMultiplierValueType, true);
            
            return string.Format("{0}{1} {2}", allDamageTimesManaPrefix, allDamageTimesManaBonus, allDamageTimesManaSuffix);
        }

        public override void ApplySkill()
        {
            lastAppliedManaCap = manaCap.GetValue();
            BonusesSettings.Instance.ApplyBonus(BonusType.AllDamage.ToString(), allDamageTimesManaMultiplier.GetValue(UpgradeLevel) * lastAppliedManaCap);
            manaCap.OnParameterChanged += OnManaCapChanged;
            // Removing before adding keeps a single prestige subscription even though Awake
            // already added one; in C# removing a handler that is not attached does nothing.
            PrestigeSettings.OnBeforePrestigeReset -= OnBeforePrestigeReset;
            PrestigeSettings.OnBeforePrestigeReset += OnBeforePrestigeReset;
        }

        public override void RemoveSkill() 
        {
            // Uses the cached cap rather than the current one so the removed amount matches what
            // was applied.
            BonusesSettings.Instance.RemoveBonus(BonusType.AllDamage.ToString(), allDamageTimesManaMultiplier.GetValue(UpgradeLevel) * lastAppliedManaCap);
            lastAppliedManaCap = 0f;
            manaCap.OnParameterChanged -= OnManaCapChanged;
        }

        /// <summary>
        /// Example: factor 0.02 and a cap rising from 100 to 150 removes 2, then applies 3. The
        /// guard skips the update at level 0 or below.
        /// </summary>
        private void OnManaCapChanged(ModifiableParameter<float> parameter, float value)
        {
            if (UpgradeLevel <= 0)
                return; // not yet applied

            BonusesSettings.Instance.RemoveBonus(BonusType.AllDamage.ToString(), allDamageTimesManaMultiplier.GetValue(UpgradeLevel) * lastAppliedManaCap);
            lastAppliedManaCap = manaCap.GetValue();
            BonusesSettings.Instance.ApplyBonus(BonusType.AllDamage.ToString(), allDamageTimesManaMultiplier.GetValue(UpgradeLevel)  * lastAppliedManaCap);
        }
    }
}
