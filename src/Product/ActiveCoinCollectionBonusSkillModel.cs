/*
 * Holds a per-level coin factor for a skill-tree node and exposes it through GetCoinsMultiplier
 * for other code to query, instead of passing it to BonusesSettings as the neighbouring bonus
 * skills do. ApplySkill and RemoveSkill are empty, so gaining or losing the skill changes nothing
 * by itself. GetBonusDescription formats the factor at any requested level for display.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.UI;
using Product.Settings;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Active Coin Collection Bonus Skill", fileName = "ActiveCoinCollectionBonusSkillModel")]
    public class ActiveCoinCollectionBonusSkillModel : SkillModel
    {
		[SerializeField]
		private RollingExponentialDiscreteFormula coinsFactor;

		[SerializeField]
		private DisplayValueType coinsFactorValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject coinsFactorPrefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject coinsFactorSuffix;

        public override string GetBonusDescription(int level)
        {
            string prefixCoins = (coinsFactorPrefix as ITextModel).GetText();
            string suffixCoins = (coinsFactorSuffix as ITextModel).GetText();

            string bonusCoins = FloatParameterText.GetFloatText(coinsFactor.GetValue(level), coinsFactorValueType, true);

            return string.Format("{0}{1} {2}", prefixCoins, bonusCoins, suffixCoins);
        }

        public override void ApplySkill()
        {
		}

        public override void RemoveSkill()
        {
		}

		/// <summary>
		/// Reads the current UpgradeLevel on every call, whereas GetBonusDescription takes its
		/// level as an argument.
		/// </summary>
		public float GetCoinsMultiplier()
		{
			return coinsFactor.GetValue(UpgradeLevel);
		}
	}
}
