/*
 * Parameterless generator for the version-too-low message. The message type also exposes one
 * shared static instance.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Version Too Low", fileName = "VersionTooLowMessage")]
    public class VersionTooLowMessageGenerator : MessageGeneratorPredicateNoParameters<VersionTooLowMessage>
    {
    }

    public class VersionTooLowMessage
    {
        public static readonly VersionTooLowMessage instance = new VersionTooLowMessage();
    }
}
