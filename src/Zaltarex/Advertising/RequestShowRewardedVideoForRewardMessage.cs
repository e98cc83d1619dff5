/*
 * Request message naming a rewarded-video placement; concrete subclasses must supply both the
 * success and failure response objects that the failable-request contract requires.
 */
using UnityEngine;

using Zaltarex.Messages;

namespace Zaltarex.Advertising
{
    public abstract class RequestShowRewardedVideoForRewardMessage : IFailableRequestMessage
    {
        public RequestShowRewardedVideoForRewardMessage(string placement)
        {
            this.placement = placement;
        }

        string placement;
        public string Placement => placement;

        /// <summary>
        /// Abstract, so each reward type defines its own success response.
        /// </summary>
        public abstract object GenerateSuccessResponseMessage();

        public abstract object GenerateFailedResponseMessage();
    }
}
