/*
 * Presents the next inventory-capacity tier as text, a stage requirement and a gem purchase. It
 * does this by forwarding to another IEquipmentCapacityTier. OnGameAwake casts the serialized
 * reference into the runtime field, and SetNextTier can later replace it. Capacity, Price and
 * StageRequirement (and every member built on them) read that field, so they must not be used
 * before OnGameAwake or SetNextTier has set it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Gameplay;
using Zaltarex.Purchasing;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Next Equipment Capacity Tier Model")]
    public class NextEquipmentCapacityTierModel : ZaltarexScriptableObject, IEquipmentCapacityTier, ITextModel, IStageModel, IPurchasableWithCurrencyModel
    {
        [SerializeField, ImplementsAllInterfaces(typeof(IEquipmentCapacityTier))]
        private UnityEngine.Object _nextCapacityTierModel = default;
        private IEquipmentCapacityTier nextCapacityTierModel = default;


        public int Capacity => nextCapacityTierModel.Capacity;

        public int Price => nextCapacityTierModel.Price;

        public int StageRequirement => nextCapacityTierModel.StageRequirement;

        public int Stage => StageRequirement;


        public string ItemType => "InventoryCapacity";

        /// <summary>
        /// Concatenates the property name with the capacity, so a capacity of 40 gives
        /// "Capacity40".
        /// </summary>
        public string ItemId => nameof(Capacity) + Capacity;


        public override void OnGameAwake()
        {
            base.OnGameAwake();

            // If the asset does not implement the interface, the cast leaves the field null.
            nextCapacityTierModel = _nextCapacityTierModel as IEquipmentCapacityTier;
        }

        public string GetText(int index = 0)
        {
            // Index 0 gives capacity, 1 gives price, 2 gives stage requirement, and any other
            // index gives an empty string.
            switch (index)
            {
                case 0:
                    return Capacity.ToString();
                case 1:
                    return Price.ToString();
                case 2:
                    return StageRequirement.ToString();

                default:
                    return string.Empty;
            }
        }

        public void SetNextTier(IEquipmentCapacityTier capacityTier)
        {
            nextCapacityTierModel = capacityTier;
        }

        public object GenerateRequestGrantPurchaseMessage()
        {
            // Returns a new instance instead of RequestIncreaseEquipmentCapacityMessage.instance.
            return new RequestIncreaseEquipmentCapacityMessage();
        }

        public void FillBIData(Dictionary<string, object> data)
        {
        }


        /// <summary>
        /// Ignores the index: there is a single price, always charged in gems.
        /// </summary>
        public int GetPrice(int index = 0)
        {
            return Price;
        }

        public Currency GetCurrency(int index = 0)
        {
            return Currency.Gems;
        }
    }
}
