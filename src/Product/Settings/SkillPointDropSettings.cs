using System;
using UnityEngine;
using Zaltarex;

namespace Product.Settings
{
    /// <summary>
    /// The stages whose boss drops a skill point.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Point Drop Settings")]
    public class SkillPointDropSettings : ScriptableSingleton<SkillPointDropSettings>
    {
        [SerializeField]
        private int[] dropStages;

        public bool IsSkillPointDropStage(int stage)
        {
            return Array.IndexOf(dropStages, stage) >= 0;
        }
    }
}
