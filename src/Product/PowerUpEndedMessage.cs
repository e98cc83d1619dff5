/*
 * Declares a power-up-ended message that carries a type string, and two ways to produce it: an
 * asset generator and a scene component. Each one wraps its own serialized string into a new
 * message when New is called. The two differ in where they live and in the EnumBasedString
 * attribute, which only the component's field has.
 */
using UnityEngine;
using UnityEngine.UI;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;
using Zaltarex.Utils;
using static Zaltarex.GameState;

namespace Product
{
    public class PowerUpEndedMessage
    {
        private string powerUpType;
        public string PowerUpType { get { return powerUpType; } }

        public PowerUpEndedMessage(string powerUpType)
        {
            this.powerUpType = powerUpType;
        }
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Power Up Ended", fileName = "PowerUpEndedMessage")]
    public class PowerUpEndedMessageGenerator : MessageGeneratorPredicateBase<PowerUpEndedMessage>
    {
        [SerializeField] private string powerUpType;

        public override object New()
        {
            return new PowerUpEndedMessage(powerUpType);
        }
    }

    /// <summary>
    /// Scene-component counterpart of the asset generator above.
    /// </summary>
    public class PowerUpEndedMessageComponent : MessageGeneratorComponent<PowerUpEndedMessage>
    {
        [SerializeField, EnumBasedString(typeof(PowerUpType))] private string powerUpType;

        public override object New()
        {
            return new PowerUpEndedMessage(powerUpType);
        }
    }
}
