/*
 * Holds one skill tree node's settings and decides whether it can be upgraded now. Its level is
 * read from the SkillModel's saved level, and written straight into GameState.SkillsUpgradeLevels
 * at the skill's order, so that list must already be long enough;
 * SkillsSubtreeModel.SkillsMaxOrder gives the length it needs. Cost caches the price of the next
 * level, so UpdateCost must run after every level change, or Cost keeps returning the old price.
 * CanUpgrade combines the stage, invested-point and required-skill conditions with the maximum
 * level and the skill point balance.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Math;

namespace Product
{
    /// <summary>
    /// A node of a skill subtree: its skill, its price in skill points per level, its maximum level and what
    /// must be reached before it can be upgraded.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Subtree Skill")]
    public class SubtreeSkillModel : ScriptableObject, ISubtreeSkillModel
    {
        [SerializeField]
        private SkillModel skillModel;
        [SerializeField]
        private SkillsSubtreeModel subtreeModel;
        [SerializeField]
        private LinearDiscreteFormula cost;
        [SerializeField]
        private int maxLevel;
        [SerializeField]
        private int requiredMaxStage;
        [SerializeField]
        private int requiredInvestedPoints;
        [SerializeField]
        private SubtreeSkillModel[] requiredSkills;
        [SerializeField]
        private string nameId;
        [SerializeField]
        private string defaultName;
        [SerializeField]
        private Sprite icon;

        private int? currentCost;

        public SkillModel SkillModel => skillModel;

        public SkillsSubtreeModel SubtreeModel
        {
            get { return subtreeModel; }
            set { subtreeModel = value; }
        }

        public int Order => skillModel.Order;

        public int CurrentLevel
        {
            get { return skillModel.UpgradeLevel; }
            // Unlike the getter, which treats a missing entry as level 0, this indexes the list
            // directly, so an order past its end throws.
            set { GameState.Instance.SkillsUpgradeLevels[Order] = (uint)value; }
        }

        public bool IsLocked => CurrentLevel == 0;

        public bool IsAtMaxLevel => CurrentLevel >= maxLevel;

        public bool HasMaxStageRequirement => requiredMaxStage > 0;

        /// <summary>
        /// The stage is compared plus one: with requiredMaxStage 5, an EffectiveMaxStage of 4
        /// already meets it.
        /// </summary>
        public bool HasRequiredMaxStage => GameState.EffectiveMaxStage + 1 >= requiredMaxStage;

        public bool HasSkillPointsRequirement => requiredInvestedPoints > 0;

        public bool HasRequiredSkillPoints => subtreeModel.InvestedPoints >= requiredInvestedPoints;

        public bool HasSkillsRequirement => requiredSkills.Length > 0;

        /// <summary>
        /// Every listed required skill must be above level 0; an empty list passes.
        /// </summary>
        public bool MatchRequirements =>
            HasRequiredMaxStage && HasRequiredSkillPoints && System.Array.TrueForAll(requiredSkills, skill => !skill.IsLocked);

        /// <summary>The price of the next level, in skill points.</summary>
        public int Cost
        {
            get
            {
                if (currentCost == null)
                    UpdateCost();
                return currentCost.Value;
            }
        }

        public bool CanUpgrade => MatchRequirements && !IsAtMaxLevel && CurrencyManager.GetBalance(Currency.SkillPoints) >= Cost;

        public void UpdateCost()
        {
            // For example, at level 2 the cached cost is the formula's value at level 3, rounded.
            currentCost = CostOfLevel(CurrentLevel + 1);
        }

        public int CostOfLevel(int level)
        {
            // Unity's RoundToInt sends an exact .5 to the even integer, so 2.5 becomes 2 and 3.5
            // becomes 4.
            return Mathf.RoundToInt(cost.GetValue(level));
        }

        /// <summary>Index 0 is the name, 1 the bonus at the current level, 2 the bonus at the next level.</summary>
        public string GetText(int index = 0)
        {
            switch (index)
            {
                case 0:
                    string name = Zaltarex.Locale.LocalizationManager.Instance.TranslateToSelectedLanguage(nameId);
                    return name ?? defaultName;
                case 1:
                    return skillModel.GetBonusDescription(CurrentLevel) ?? string.Empty;
                case 2:
                    return skillModel.GetBonusDescription(CurrentLevel + 1) ?? string.Empty;
            }
            return string.Empty;
        }

        public Sprite GetSprite(int index = 0)
        {
            return icon;
        }
    }
}
