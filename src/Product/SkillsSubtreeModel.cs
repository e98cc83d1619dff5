using System.Linq;
using UnityEngine;

namespace Product
{
    /// <summary>One branch of the skill tree: its skills and the skill points invested in them.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Skills Subtree")]
    public class SkillsSubtreeModel : ScriptableObject
    {
        [SerializeField]
        private SubtreeSkillModel[] skills;

        private int? investedPoints;

        public int SkillsAmount => skills.Length;

        /// <summary>The length the saved level list must have for the orders of these skills.</summary>
        public int SkillsMaxOrder => skills.Length == 0 ? 0 : skills.Max(skill => skill.Order) + 1;

        /// <summary>The points paid for the skills' levels; worked out from the saved levels at first use.</summary>
        public int InvestedPoints
        {
            get
            {
                if (investedPoints == null)
                    investedPoints = skills.Sum(skill => Enumerable.Range(1, skill.CurrentLevel).Sum(skill.CostOfLevel));
                return investedPoints.Value;
            }
            set { investedPoints = value; }
        }

        public SubtreeSkillModel GetSkillAtIndex(int index)
        {
            return skills[index];
        }

        /// <summary>Takes off each unlocked skill's bonus and puts every skill back to level 0.</summary>
        public void ResetSkills()
        {
            foreach (SubtreeSkillModel skill in skills)
            {
                if (!skill.IsLocked)
                    skill.SkillModel.RemoveSkill();
                skill.CurrentLevel = 0;
                skill.UpdateCost();
            }
        }

        public void ApplySkillsBonuses()
        {
            foreach (SubtreeSkillModel skill in skills)
                if (!skill.IsLocked)
                    skill.SkillModel.ApplySkill();
        }
    }
}
