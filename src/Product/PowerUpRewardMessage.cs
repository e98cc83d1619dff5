/*
 * Defines the power-up reward message, which records a source and a power-up type as strings. It
 * comes with a generator asset that builds the message from two serialized strings tagged with
 * EnumBasedString.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex;
using Zaltarex.Utils;
using Product.Settings;
using Zaltarex.UI;
using UnityEngine.UI;
using static Zaltarex.GameState;

namespace Product
{
    public class PowerUpRewardMessage
    {
        public string source;
        public string type;

        public PowerUpRewardMessage(string source, string type)
        {
            this.source = source;
            this.type = type;
        }

        /// <summary>
        /// Stores the enum member's name; for example, PowerUpActivationSource.RV becomes "RV".
        /// Messages built by either constructor therefore hold the source as the same kind of text.
        /// </summary>
        public PowerUpRewardMessage(PowerUpActivationSource source, string type)
        {
            this.source = source.ToString();
            this.type = type;
        }
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Power Up Reward",
        fileName = "PowerUpRewardMessage")]
    public class PowerUpRewardMessageGeneratorPredicate
        : MessageGeneratorPredicateBase<PowerUpRewardMessage>
    {
        [SerializeField, EnumBasedString(typeof(PowerUpActivationSource))] private string source;
        [SerializeField, EnumBasedString(typeof(PowerUpType))] private string type;

        public override object New()
        {
            return new PowerUpRewardMessage(source, type);
        }
    }
}
