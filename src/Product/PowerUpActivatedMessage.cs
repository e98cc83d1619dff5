/*
 * Defines a power-up-activated message that holds a power-up type string, and a generator asset
 * whose Inspector-set string is wrapped into a new message on each New call.
 */
using UnityEngine;
using UnityEngine.UI;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Power Up Activated", fileName = "PowerUpActivatedMessage")]

    public class PowerUpActivatedMessageGeneratorPredicate : MessageGeneratorPredicateBase<PowerUpActivatedMessage>
    {
        /// <summary>
        /// The string is passed through unchecked, so receivers must cope with any text entered
        /// here.
        /// </summary>
        [SerializeField] private string powerUpType;

        public override object New()
        {
            return new PowerUpActivatedMessage(powerUpType);
        }
    }

    public class PowerUpActivatedMessage
    {
        private string powerUpType;
        public string PowerUpType { get { return powerUpType; } }

        public PowerUpActivatedMessage(string powerUpType)
        {
            this.powerUpType = powerUpType;
        }
    }
}
