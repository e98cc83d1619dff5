using UnityEngine;
using Zaltarex;
using Product.Parameters;

namespace Product.Gameplay
{
    /// <summary>The world being played, the stage reached and the chances of the special monsters.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Worlds Manager")]
    public class WorldsManager : ScriptableSingleton<WorldsManager>
    {
        [SerializeField]
        private World currentWorld;
        /// <summary>The highest stage that can be played.</summary>
        [SerializeField]
        private int stageLimit;

        public ModifiableFloatParameter refillManaMonsterChance;
        public ModifiableFloatParameter skipStagesMonsterChance;
        public ModifiableIntParameter skipStagesMonsterStagesCount;

        public World CurrentWorld => currentWorld;

        public bool IsFightingBoss => currentWorld.IsFightingBoss;

        public int CurrentStage => (int)GameState.Instance.Stage;

        public int StageLimit => stageLimit;

        public bool IsStageMaxed => CurrentStage + 1 >= stageLimit;
    }
}
