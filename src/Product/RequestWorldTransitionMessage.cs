/*
 * Defines a request to transition worlds that carries a MonsterSettings reference, and a generator
 * asset that hands its serialized settings to a new request on each New call.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request World Transition", fileName = "RequestWorldTransitionMessage")]

    public class RequestWorldTransitionMessageGenerator
        : MessageGeneratorPredicateBase<RequestWorldTransitionMessage>
    {
        [SerializeField]
        private Settings.MonsterSettings monsterSettings;

        public override object New()
        {
            return new RequestWorldTransitionMessage(monsterSettings);
        }
    }

    public class RequestWorldTransitionMessage
    {
        /// <summary>
        /// Set only in the constructor and exposed through a getter, so a request keeps the
        /// settings it was built with.
        /// </summary>
        private Settings.MonsterSettings monsterSettings;

        public Settings.MonsterSettings MonsterSettings { get => monsterSettings; }

        public RequestWorldTransitionMessage(Settings.MonsterSettings monsterSettings)
        {
            this.monsterSettings = monsterSettings;
        }
    }
}
