using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Utils;
using Product.Gameplay;
using Product.Parameters;
using static Zaltarex.GameState;

namespace Product.Settings
{
    /// <summary>
    /// A blob hero: its level (GameState.HeroLevels, by order), the price of the levels its next upgrade
    /// buys, which follows the bulk purchase mode, its skills and its looks. Its order is its place in
    /// AllHeroesSettings.heroes.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Hero Settings")]
    public class HeroSettings : ScriptableObject, IBlobHeroModel
    {
        [SerializeField]
        private LocalizedTextModel heroName;
        [SerializeField]
        private Sprite icon;
        [SerializeField]
        private SkeletonDataAsset skeletonData;
        [SerializeField]
        private string skin;
        [SerializeField]
        private string[] animations;
        [SerializeField, ImplementsAllInterfaces(typeof(IBlobHeroTypeModel))]
        private UnityEngine.Object heroType;
        [SerializeField]
        private HeroUpgradeCostFormula upgradeCostFormula;
        [SerializeField]
        private HeroSkillSettings[] skills;

        public static HeroSettings GetHero(int order)
        {
            return AllHeroesSettings.Instance.heroes[order];
        }

        public int Order => Array.IndexOf(AllHeroesSettings.Instance.heroes, this);

        /// <summary>
        /// 0 for a hero with no saved level yet.
        /// </summary>
        public int CurrentLevel
        {
            get
            {
                List<uint> levels = GameState.Instance.HeroLevels;
                return Order < levels.Count ? (int)levels[Order] : 0;
            }
            set
            {
                List<uint> levels = GameState.Instance.HeroLevels;
                while (levels.Count <= Order)
                    levels.Add(0);
                levels[Order] = (uint)value;
            }
        }

        /// <summary>
        /// In MAX mode, as many levels as the balance pays for, and at least one.
        /// </summary>
        public int UpgradesToBuy
        {
            get
            {
                switch (AllHeroesSettings.Instance.bulkPurchaseMode.GetValue())
                {
                    case BulkPurchase.X10:
                        return 10;
                    case BulkPurchase.X100:
                        return 100;
                    case BulkPurchase.MAX:
                        BigInt balance = CurrencyManager.GetBigIntBalance(PriceCurrency);
                        BigInt cost = upgradeCostFormula.GetValue(CurrentLevel);
                        int count = 1;
                        BigInt next;
                        // Levels that cost nothing would never run the balance out: MAX buys one.
                        while ((next = upgradeCostFormula.GetValue(CurrentLevel + count)) > 0 && !(balance < (cost += next)))
                            count++;
                        return count;
                    default:
                        return 1;
                }
            }
        }

        public BigInt Cost => upgradeCostFormula.GetValue(CurrentLevel, UpgradesToBuy);

        public Currency PriceCurrency => Currency.Coins;

        public bool CanBuy => !(CurrencyManager.GetBigIntBalance(PriceCurrency) < Cost);

        public bool CanUpgrade => CanBuy;

        public HeroUpgradeCostFormula UpgradeCostFormula => upgradeCostFormula;

        /// <summary>
        /// The damage multiplier levels last reached and next to reach, and the multiplier the last
        /// upgrade gained.
        /// </summary>
        public int CurrentHeroDmgMultiplierLvl { get; set; }
        public int NextHeroDmgMultiplierLvl { get; set; }
        public float HeroNextDmgMultiplier { get; set; }

        public IBlobHeroSkillModel[] Skills => skills;

        /// <summary>
        /// The skill at index, brought up to this hero's level.
        /// </summary>
        public IBlobHeroSkillModel GetSkill(int index)
        {
            skills[index].UpdateSkillHeroLevel(Order);
            return skills[index];
        }

        public IBlobHeroTypeModel GetHeroType()
        {
            return heroType as IBlobHeroTypeModel;
        }

        /// <summary>
        /// Index 0 is the name, 1 the level, 2 the levels the next upgrade buys, 3 their price.
        /// </summary>
        public string GetText(int index = 0)
        {
            switch (index)
            {
                case 0:
                    return heroName.GetText();
                case 1:
                    return CurrentLevel.ToString();
                case 2:
                    return UpgradesToBuy.ToString();
                case 3:
                    return Cost.ToString();
                default:
                    return string.Empty;
            }
        }

        public Sprite GetSprite(int index = 0)
        {
            return icon;
        }

        public SkeletonDataAsset GetSkeletonData(int index = 0)
        {
            return skeletonData;
        }

        public string GetSkin(int index = 0)
        {
            return skin;
        }

        public string GetAnimation(int index = 0)
        {
            return animations[index];
        }

        /// <summary>
        /// How far the level has come from the last damage multiplier level towards the next.
        /// </summary>
        public float GetProgress(int index = 0)
        {
            return Mathf.InverseLerp(CurrentHeroDmgMultiplierLvl, NextHeroDmgMultiplierLvl, CurrentLevel);
        }
    }
}
