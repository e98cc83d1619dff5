using UnityEngine;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Utils;
using Product.Gameplay;
using Product.Parameters;

namespace Product.Settings
{
    /// <summary>
    /// A skill of a blob hero, bought in turn once the hero reaches the skill's level
    /// (HeroesSkillsSettings); it costs its multiplier times the hero's price of that level.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Hero Skill Settings")]
    public class HeroSkillSettings : ScriptableObject, IBlobHeroSkillModel
    {
        [SerializeField]
        private string nameId;
        [SerializeField]
        private LocalizedTextModel skillName;
        [SerializeField, EnumBasedString(typeof(BonusType))]
        private string bonus;
        [SerializeField]
        private float bonusValue;
        [SerializeField]
        private float skillCostMultiplier = 1f;
        [SerializeField]
        private int skillIndex;
        [SerializeField]
        private Sprite icon;

        private int heroOrder;
        private int heroLevel;

        public string NameId => nameId;

        public int SkillIndex => skillIndex;

        public string Bonus => bonus;

        public float BonusValue => bonusValue;

        public float SkillCostMultiplier => skillCostMultiplier;

        public HeroUpgradeCostFormula UpgradeCostFormula => HeroSettings.GetHero(heroOrder).UpgradeCostFormula;

        public BigInt Cost => UpgradeCostFormula.GetValue(HeroesSkillsSettings.Instance.GetSkillLevel(skillIndex)) * skillCostMultiplier;

        public Currency PriceCurrency => Currency.Coins;

        /// <summary>
        /// The skill is the hero's next, the hero has its level and the balance pays for it.
        /// </summary>
        public bool CanBuy => HeroesSkillsSettings.Instance.GetNextSkillIndexToBuy(heroOrder) == skillIndex
            && heroLevel >= HeroesSkillsSettings.Instance.GetSkillLevel(skillIndex)
            && !(CurrencyManager.GetBigIntBalance(PriceCurrency) < Cost);

        /// <summary>
        /// Makes the skill speak for the hero of that order at its present level.
        /// </summary>
        public void UpdateSkillHeroLevel(int heroOrder)
        {
            this.heroOrder = heroOrder;
            heroLevel = HeroSettings.GetHero(heroOrder).CurrentLevel;
        }

        public string GetText(int index = 0)
        {
            return skillName.GetText();
        }

        public Sprite GetSprite(int index = 0)
        {
            return icon;
        }
    }
}
