using UnityEngine;
using Zaltarex;

namespace Product
{
    /// <summary>
    /// What a skill of the skill tree does at each level. Its level is the saved level at its order in
    /// GameState.SkillsUpgradeLevels; level 0 is locked.
    /// </summary>
    public abstract class SkillModel : ScriptableObject
    {
        [SerializeField]
        private int order;

        public int Order => order;

        /// <summary>A skill that the save does not have yet is at level 0.</summary>
        public int UpgradeLevel => order < GameState.Instance.SkillsUpgradeLevels.Count ? (int)GameState.Instance.SkillsUpgradeLevels[order] : 0;

        public bool IsLocked => UpgradeLevel == 0;

        public abstract string GetBonusDescription(int level);

        public abstract void ApplySkill();

        public abstract void RemoveSkill();
    }
}
