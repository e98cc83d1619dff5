using System;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.Animation;
using Zaltarex.Messages;
using static Zaltarex.GameState;

namespace Product.Settings
{
    /// <summary>
    /// The equipment the player owns (GameState.OwnedEquipment): one Equipment per saved record, defined
    /// by the settings named by the record's Key, and how the master wears the equipped ones. A slot's
    /// skeleton attachment slot is named after its EquipmentType. It grants the capacity tiers bought
    /// (GameState.EquipmentCapacity).
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Inventory Manager")]
    public class InventoryManager : ScriptableSingleton<InventoryManager>, IMessageHandler
    {
        [SerializeField]
        private EquipmentSettings[] equipmentSettings;
        /// <summary>
        /// The capacity tiers, by rising capacity; nextCapacityTier offers the one after the capacity reached.
        /// </summary>
        [SerializeField]
        private EquipmentCapacityTier[] capacityTiers;
        [SerializeField]
        private NextEquipmentCapacityTierModel nextCapacityTier;

        private readonly Dictionary<GameState.Equipment, Equipment> items = new Dictionary<GameState.Equipment, Equipment>();

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            GlobalMessagesHub.Instance.Subscribe<RequestIncreaseEquipmentCapacityMessage>(this);
        }

        /// <summary>After the tier model's own awake: the tier offered is the one after the saved capacity.</summary>
        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();

            OfferNextTier();
        }

        private void OfferNextTier()
        {
            nextCapacityTier.SetNextTier(Array.Find(capacityTiers, tier => tier.Capacity > GameState.Instance.EquipmentCapacity));
        }

        /// <summary>
        /// A granted capacity purchase: the capacity becomes the offered tier's, and the next tier is
        /// offered (none past the last).
        /// </summary>
        public void OnMessage<T>(T message) where T : class
        {
            GameState.Instance.EquipmentCapacity = (uint)nextCapacityTier.Capacity;
            OfferNextTier();
            GameStateManager.Save();
            GlobalMessagesHub.Instance.Dispatch((message as RequestIncreaseEquipmentCapacityMessage).GenerateSuccessResponseMessage());
        }

        /// <summary>
        /// The item equipped in the slot, or null.
        /// </summary>
        public Equipment GetEquippedItem(EquipmentType type)
        {
            GameState.Equipment record = GameState.Instance.OwnedEquipment.Find(owned => owned.Equipped && owned.Type == type);
            if (record == null)
                return null;
            Equipment item;
            if (!items.TryGetValue(record, out item))
            {
                item = CreateInstance<Equipment>();
                item.Settings = Array.Find(equipmentSettings, settings => settings.name == record.Key);
                items[record] = item;
            }
            return item;
        }

        /// <summary>
        /// Shows the equipped items on the master's skeleton; a slot with none shows the master's own.
        /// </summary>
        public void DressAsMasterBlob(SkeletonAttachmentsUtility utility)
        {
            foreach (EquipmentType type in Enum.GetValues(typeof(EquipmentType)))
                HideEquipment(type, false, utility);
        }

        /// <summary>
        /// Empties the slot, or shows in it again what DressAsMasterBlob shows.
        /// </summary>
        public void HideEquipment(EquipmentType type, bool hide, SkeletonAttachmentsUtility utility)
        {
            Equipment item = GetEquippedItem(type);
            if (hide)
                utility.SetAttachment(type.ToString(), null);
            else if (item == null)
                utility.ResetAttachment(type.ToString());
            else
                utility.SetAttachment(type.ToString(), item.Settings.Attachment);
        }

        /// <summary>
        /// The factor the equipment bonus of the type's slot (BonusType.EquipmentBonus...) gives.
        /// </summary>
        public float GetBonusMultiplier(EquipmentType type)
        {
            return BonusesSettings.Instance.GetBonusConfig("EquipmentBonus" + type).floatParameter.GetValue();
        }
    }
}
