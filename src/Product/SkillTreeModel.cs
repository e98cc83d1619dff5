using System.Linq;
using UnityEngine;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Math;

namespace Product
{
    /// <summary>The skill tree: its subtrees and the gem price of resetting it.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Skill Tree")]
    public class SkillTreeModel : ScriptableObject
    {
        private const string TUTORIAL_SKILL_POINT = "SkillPointFromTutorial";

        [SerializeField]
        private SkillsSubtreeModel[] subtrees;
        [SerializeField]
        private LinearDiscreteFormula resetCost;

        public int SubtreesAmount => subtrees.Length;

        public SkillsSubtreeModel GetSubtree(int index)
        {
            return subtrees[index];
        }

        public int TotalInvestedPoints => subtrees.Sum(subtree => subtree.InvestedPoints);

        /// <summary>The gems a reset costs; it grows with each reset.</summary>
        public int ResetCost => Mathf.RoundToInt(resetCost.GetValue((int)GameState.Instance.SkillsResetCount));

        public bool CanResetSkills => CurrencyManager.GetBalance(Currency.Gems) >= ResetCost;

        /// <summary>Kept with the shown tutorials of the saved state.</summary>
        public bool ReceivedSkillPointFromTutorial
        {
            get { return GameState.Instance.ShownTutorials.Contains(TUTORIAL_SKILL_POINT); }
            set
            {
                if (value && !ReceivedSkillPointFromTutorial)
                    GameState.Instance.ShownTutorials.Add(TUTORIAL_SKILL_POINT);
            }
        }
    }
}
