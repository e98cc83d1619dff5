/*
 * Generates requests to increase equipment capacity. New hands out one shared message instance. As
 * an IRequestMessage, it answers success with an EquipmentCapacityIncreasedMessage.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Request Increase Equipment Capacity", fileName = "RequestIncreaseEquipmentCapacityMessage")]
    public class RequestIncreaseEquipmentCapacityMessageGenerator : MessageGeneratorPredicateNoParameters<RequestIncreaseEquipmentCapacityMessage>
    {
        /// <summary>
        /// Returns the same static instance on every call; no new object is allocated.
        /// </summary>
        public override object New()
        {
            return RequestIncreaseEquipmentCapacityMessage.instance;
        }
    }

    public class RequestIncreaseEquipmentCapacityMessage : IRequestMessage
    {
        public static readonly RequestIncreaseEquipmentCapacityMessage instance = new RequestIncreaseEquipmentCapacityMessage();


        /// <summary>
        /// Creates a new response object on each success.
        /// </summary>
        public object GenerateSuccessResponseMessage()
        {
            return new EquipmentCapacityIncreasedMessage();
        }
    }
}
