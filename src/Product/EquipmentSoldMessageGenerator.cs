/*
 * Declares an asset type for EquipmentSoldMessage, a message with no data that exposes one shared
 * static instance.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Equipment Sold", fileName = "EquipmentSoldMessage")]
    public class EquipmentSoldMessageGenerator : MessageGeneratorPredicateNoParameters<EquipmentSoldMessage>
    {
    }

    public class EquipmentSoldMessage
    {
        public static readonly EquipmentSoldMessage instance = new EquipmentSoldMessage();
    }
}
