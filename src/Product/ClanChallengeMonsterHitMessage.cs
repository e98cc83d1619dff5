/*
 * Defines an immutable message holding a clan challenge monster model, its position and its HP
 * before a hit, plus a Unity asset whose serialized fields are copied into a fresh message each
 * time New is called.
 */
using System;
using Zaltarex.Messages;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Product {
    [CreateAssetMenu(
        menuName = "Hopeless Heroes/Clans/Messages/Clan Challenge Monster Hit",
        fileName = "ClanChallengeMonsterHitMessage"
    )]
    public class ClanChallengeMonsterHitMessageGenerator : MessageGeneratorPredicateBase<ClanChallengeMonsterHitMessage> {
        [SerializeField]
        private IClanChallengeMonsterModel monsterModel;
        [SerializeField]
        private Vector2 monsterPosition;
        [SerializeField]
        private int hpBeforeHit;

        /// <summary>
        /// The arguments follow the constructor's order, with HP before position, so the two values
        /// are not swapped.
        /// </summary>
        public override object New() => new ClanChallengeMonsterHitMessage(monsterModel, hpBeforeHit, monsterPosition);
    }

    /// <summary>
    /// The fields are readonly and set only in the constructor, so a message never changes after it
    /// is created.
    /// </summary>
    public class ClanChallengeMonsterHitMessage {
        private readonly IClanChallengeMonsterModel monsterModel;
        private readonly Vector2 monsterPosition;
        private readonly int hpBeforeHit;

        public ClanChallengeMonsterHitMessage(IClanChallengeMonsterModel monsterModel, int hpBeforeHit,
                                              Vector2 monsterPosition) {
            this.monsterModel = monsterModel;
            this.monsterPosition = monsterPosition;
            this.hpBeforeHit = hpBeforeHit;
        }

        public IClanChallengeMonsterModel MonsterModel => monsterModel;

        public Vector2 MonsterPosition => monsterPosition;

        public int HpBeforeHit => hpBeforeHit;
    }
}
