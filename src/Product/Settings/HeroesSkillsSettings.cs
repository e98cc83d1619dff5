using System.Collections.Generic;
using UnityEngine;
using Zaltarex;

namespace Product.Settings
{
    /// <summary>
    /// The hero skills bought. A hero buys its skills in order, each from the hero level it opens at
    /// (by skill index, the same for every hero); GameState.NextHeroSkillToBuy keeps each hero's next.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Heroes Skills Settings")]
    public class HeroesSkillsSettings : ScriptableSingleton<HeroesSkillsSettings>
    {
        [SerializeField]
        private int[] skillLevels;

        public int GetSkillLevel(int skillIndex)
        {
            return skillLevels[skillIndex];
        }

        public int GetNextSkillIndexToBuy(int heroOrder)
        {
            List<uint> nextSkills = GameState.Instance.NextHeroSkillToBuy;
            return heroOrder < nextSkills.Count ? (int)nextSkills[heroOrder] : 0;
        }

        /// <summary>
        /// Marks the hero's next skill bought; false when the hero has bought them all or is below its
        /// level.
        /// </summary>
        public bool UnlockNextSkill(int heroOrder, int heroLevel)
        {
            int skillIndex = GetNextSkillIndexToBuy(heroOrder);
            if (skillIndex >= skillLevels.Length || heroLevel < skillLevels[skillIndex])
                return false;
            List<uint> nextSkills = GameState.Instance.NextHeroSkillToBuy;
            while (nextSkills.Count <= heroOrder)
                nextSkills.Add(0);
            nextSkills[heroOrder] = (uint)skillIndex + 1;
            return true;
        }
    }
}
