/*
 * Defines the power-up RV-available message, which carries a power-up type string, and a generator
 * asset that wraps its Inspector-set string into a new message per New call.
 */
using UnityEngine;
using UnityEngine.UI;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Power Up RV Available", fileName = "PowerUpRVAvailableMessage")]

    public class PowerUpRVAvailableMessageGeneratorPredicate : MessageGeneratorPredicateBase<PowerUpRVAvailableMessage>
    {
        /// <summary>
        /// This field has no EnumBasedString attribute, so any text may be entered.
        /// </summary>
        [SerializeField] private string powerUpType;

        public override object New()
        {
            return new PowerUpRVAvailableMessage(powerUpType);
        }
    }

    public class PowerUpRVAvailableMessage
    {
        private string powerUpType;
        public string PowerUpType { get => powerUpType; }

        public PowerUpRVAvailableMessage(string powerUpType)
        {
            this.powerUpType = powerUpType;
        }
    }
}
