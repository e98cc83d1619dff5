/*
 * Defines a message asset whose New builds an EquipmentLockChangedMessage carrying the equipment
 * chosen in the inspector.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Equipment Lock Changed", fileName = "EquipmentLockChangedMessage")]
    public class EquipmentLockChangedMessageGenerator : MessageGeneratorPredicateBase<EquipmentLockChangedMessage>
    {
        [SerializeField] private Settings.Equipment equipment = default;


        /// <summary>
        /// Builds a fresh message on every call, each holding the same serialized equipment value.
        /// </summary>
        public override object New()
        {
            return new EquipmentLockChangedMessage(equipment);
        }
    }

    public class EquipmentLockChangedMessage
    {
        public Settings.Equipment equipment;


        public EquipmentLockChangedMessage(Settings.Equipment equipment)
        {
            this.equipment = equipment;
        }
    }
}
