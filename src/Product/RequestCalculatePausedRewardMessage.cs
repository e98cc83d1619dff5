/*
 * Carries the inputs for a paused reward calculation, with the same three values as the offline
 * request: time offline, current online time and an exceeded-limit flag. The generator's public
 * fields are serialized by Unity and editable in the Inspector. New copies them into a new
 * message, after which they can only be read.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Calculate Paused Reward", fileName = "RequestCalculatePausedRewardMessage")]

    public class RequestCalculatePausedRewardMessageGenerator 
        : MessageGeneratorPredicateBase<RequestCalculatePausedRewardMessage>
    {
        public double timeOffline;
        public double nowOnlineTime;
        public bool   hasExceededOfflineLimit;
        
        public override object New()
        {
            return new RequestCalculatePausedRewardMessage(timeOffline, nowOnlineTime, hasExceededOfflineLimit);
        }
    }

    public class RequestCalculatePausedRewardMessage
    {
        private double timeOffline;
        private double nowOnlineTime;
        private bool   hasExceededOfflineLimit;

        public double TimeOffline { get { return timeOffline; } }
        public double NowOnlineTime { get { return nowOnlineTime; } }
        public bool HasExceededOfflineLimit { get { return hasExceededOfflineLimit; } }

        /// <summary>
        /// Values are stored as given; nothing relates timeOffline to nowOnlineTime or checks the
        /// flag against them.
        /// </summary>
        public RequestCalculatePausedRewardMessage(double timeOffline, double nowOnlineTime, bool hasExceededOfflineLimit)
        {
            this.timeOffline = timeOffline;
            this.nowOnlineTime = nowOnlineTime;
            this.hasExceededOfflineLimit = hasExceededOfflineLimit;
        }
    }
}
