using UnityEngine;

namespace Product
{
    /// <summary>What the player's time away brought: the stages advanced, and whether the tournament's max stage stopped them.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Offline Reward Model")]
    public class OfflineRewardModel : ScriptableObject
    {
        public int StagesAdvanced { get; set; }

        public bool IsLimitedByTournamentMaxStage { get; set; }
    }
}
