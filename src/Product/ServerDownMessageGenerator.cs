/*
 * Message generator asset that creates a ServerDownMessage. That message carries the server-back
 * time set on the asset in the inspector.
 */
using Zaltarex.Messages;
using Zaltarex.Utils;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Server Down", fileName = "ServerDownMessage")]
    public class ServerDownMessageGenerator : MessageGeneratorPredicateBase<ServerDownMessage>
    {
        [SerializeField]
        private long serverBackTime;

        /// <summary>
        /// Returns a new message object on each call.
        /// </summary>
        public override object New()
        {
            return new ServerDownMessage(serverBackTime);
        }
    }

    public class ServerDownMessage
    {
        public long serverBackTime;

        public ServerDownMessage(long serverBackTime)
        {
            this.serverBackTime = serverBackTime;
        }
    }
}
