using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Product.Boss;

namespace Product.Gameplay
{
    /// <summary>The stages of a world: the monsters of the current stage, then its boss.</summary>
    [Serializable]
    public class World
    {
        [SerializeField]
        private int monstersInStage = 10;

        public int MonstersInStage => monstersInStage;

        public int MonstersKilledInStage
        {
            // A count above int.MaxValue reads back as negative.
            get { return (int)GameState.Instance.MonstersKilledInStage; }
            // A negative value is stored as a large uint.
            set { GameState.Instance.MonstersKilledInStage = (uint)value; }
        }

        public bool IsFightingBoss { get; private set; }

        public void FightBoss()
        {
            // This is set before the dispatch so SpawnBossMessage handlers already see it true.
            // Nothing here sets it back.
            IsFightingBoss = true;
            GlobalMessagesHub.Instance.Dispatch(new SpawnBossMessage());
        }
    }
}
