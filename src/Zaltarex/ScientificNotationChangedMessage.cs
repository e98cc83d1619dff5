/*
 * Defines a data-less message that signals a scientific-notation change, plus an asset-menu
 * generator that produces it without parameters.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Zaltarex
{
    [CreateAssetMenu(menuName = "Messages/Scientific Notation Changed", fileName = "ScientificNotationChangedMessage")]
    public class ScientificNotationChangedMessageGenerator : MessageGeneratorPredicateNoParameters<ScientificNotationChangedMessage>
    {
    }

    public class ScientificNotationChangedMessage
    {
        /// <summary>
        /// One shared instance serves every use, since the message has no fields.
        /// </summary>
        static public readonly ScientificNotationChangedMessage instance = new ScientificNotationChangedMessage();
    }
}
