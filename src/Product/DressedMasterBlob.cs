/*
 * Keeps a skinned character dressed in the gear currently equipped in five inventory slots, and
 * redresses it only when that gear changes. Awake fetches the attachment helper and creates an
 * empty snapshot. Start puts the first dress into the game controller's update callback and marks
 * the component started. Each later OnEnable redresses. DressMaster fills the snapshot on its
 * first run; after that it asks ShouldDressMaster whether any slot differs from the snapshot, and
 * if one does it refreshes both the snapshot and the dress.
 */
using UnityEngine;
using System.Collections.Generic;

using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.Animation;

using Product.Settings;
using Product.Gameplay;
using Equipment = Product.Settings.Equipment;

namespace Product
{
    [RequireComponent(typeof(SkeletonAttachmentsUtility))]
    [RequireComponent(typeof(SkeletonAnimationPlayer))]
    public class DressedMasterBlob : MonoBehaviour
    {
        private SkeletonAttachmentsUtility utility;
        protected SkeletonSingleAnimationPlayer animationPlayer;
        private bool started;

        /// <summary>
        /// Holds the equipped item per slot as of the last dress. It is empty until the first
        /// DressMaster, then holds all five keys, which ShouldDressMaster reads directly and
        /// without checks.
        /// </summary>
        private Dictionary<EquipmentType, Equipment> cachedEquipment;

        protected void Awake()
        {
            utility = GetComponent<SkeletonAttachmentsUtility>();
            animationPlayer = GetComponent<SkeletonSingleAnimationPlayer>();
            cachedEquipment = new Dictionary<EquipmentType, Equipment>();
        }

        /// <summary>
        /// Started is set only inside the deferred callback, so an OnEnable that runs before that
        /// callback does nothing and the first dress happens once.
        /// </summary>
        protected void Start()
        {
            GameController.Instance.ExecuteOnUpdate(() =>
            {
                DressMaster();
                started = true;
            });
        }

        protected void OnEnable()
        {
            // Unity calls OnEnable before Start on first activation, so this guard leaves the
            // first dress to Start.
            if (started)
            {
                DressMaster();
            }
        }

        private void DressMaster()
        {
            // An empty snapshot marks the first dress: all five slots are recorded and the
            // character is dressed without any comparison.
            if (cachedEquipment.Count == 0)
            {
                Equipment weapon = InventoryManager.Instance.GetEquippedItem(EquipmentType.Weapon);
                Equipment cape = InventoryManager.Instance.GetEquippedItem(EquipmentType.Cape);
                Equipment helmet = InventoryManager.Instance.GetEquippedItem(EquipmentType.Helmet);
                Equipment aura = InventoryManager.Instance.GetEquippedItem(EquipmentType.Aura);
                Equipment slash = InventoryManager.Instance.GetEquippedItem(EquipmentType.Slash);

                cachedEquipment.Add(EquipmentType.Weapon, weapon);
                cachedEquipment.Add(EquipmentType.Cape, cape);
                cachedEquipment.Add(EquipmentType.Helmet, helmet);
                cachedEquipment.Add(EquipmentType.Aura, aura);
                cachedEquipment.Add(EquipmentType.Slash, slash);

                InventoryManager.Instance.DressAsMasterBlob(utility);

                // An empty cape slot is hidden explicitly after dressing.
                if (cape == null)
                {
                    InventoryManager.Instance.HideEquipment(EquipmentType.Cape, true, utility);
                }

                return;
            }

            if (ShouldDressMaster())
            {
                // The snapshot follows the dress, so changing back to earlier gear dresses again.
                foreach (EquipmentType type in new List<EquipmentType>(cachedEquipment.Keys))
                {
                    // This writes into the dictionary whose keys are being walked, which is why
                    // the loop iterates a copied key list.
                    cachedEquipment[type] = InventoryManager.Instance.GetEquippedItem(type);
                }

                InventoryManager.Instance.DressAsMasterBlob(utility);

                Equipment cape = InventoryManager.Instance.GetEquippedItem(EquipmentType.Cape);

                if (cape == null)
                {
                    InventoryManager.Instance.HideEquipment(EquipmentType.Cape, true, utility);
                }
            }
        }

        private bool ShouldDressMaster()
        {
            Equipment weapon = InventoryManager.Instance.GetEquippedItem(EquipmentType.Weapon);
            Equipment cape = InventoryManager.Instance.GetEquippedItem(EquipmentType.Cape);
            Equipment helmet = InventoryManager.Instance.GetEquippedItem(EquipmentType.Helmet);
            Equipment aura = InventoryManager.Instance.GetEquippedItem(EquipmentType.Aura);
            Equipment slash = InventoryManager.Instance.GetEquippedItem(EquipmentType.Slash);

            // A slot that is null in both the snapshot and the inventory counts as unchanged, so
            // an empty cape slot alone never triggers a redress.
            if (cachedEquipment[EquipmentType.Weapon] != weapon ||
                cachedEquipment[EquipmentType.Cape] != cape ||
                cachedEquipment[EquipmentType.Helmet] != helmet ||
                cachedEquipment[EquipmentType.Aura] != aura ||
                cachedEquipment[EquipmentType.Slash] != slash)
            {
                return true;
            }

            return false;
        }
    }
}
