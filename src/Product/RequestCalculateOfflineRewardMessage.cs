/*
 * Carries the inputs for an offline reward calculation: an offline duration, a current online time
 * and a flag for exceeding the offline limit. The generator asset holds these as public fields,
 * which Unity serializes and shows in the Inspector. New copies them into a new message, whose
 * values are then read-only.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Calculate Offline Reward", fileName = "RequestCalculateOfflineRewardMessage")]

    public class RequestCalculateOfflineRewardMessageGenerator 
        : MessageGeneratorPredicateBase<RequestCalculateOfflineRewardMessage>
    {
        public double timeOffline;
        public double nowOnlineTime;
        public bool   hasExceededOfflineLimit;
        
        public override object New()
        {
            return new RequestCalculateOfflineRewardMessage(timeOffline, nowOnlineTime, hasExceededOfflineLimit);
        }
    }

    public class RequestCalculateOfflineRewardMessage
    {
        private double timeOffline;
        private double nowOnlineTime;
        private bool   hasExceededOfflineLimit;

        public double TimeOffline { get { return timeOffline; } }
        public double NowOnlineTime { get { return nowOnlineTime; } }
        public bool HasExceededOfflineLimit { get { return hasExceededOfflineLimit; } }

        /// <summary>
        /// No checks are made: zero or negative times, and a flag that disagrees with the times,
        /// are stored unchanged.
        /// </summary>
        public RequestCalculateOfflineRewardMessage(double timeOffline, double nowOnlineTime, bool hasExceededOfflineLimit)
        {
            this.timeOffline = timeOffline;
            this.nowOnlineTime = nowOnlineTime;
            this.hasExceededOfflineLimit = hasExceededOfflineLimit;
        }
    }
}
