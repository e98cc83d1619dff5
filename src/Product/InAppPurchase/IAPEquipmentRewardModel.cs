using UnityEngine;

using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;

using Product.Settings;
using Product.Gameplay;
using Product.UI;

namespace Product.InAppPurchase
{
    /// <summary>
    /// Displays a <see cref="EquipmentSettings"/> with total bonus taken into account from a
    /// <see cref="IIAPRewardModel"/> at a certain equipment reward index.</summary>
    public class IAPEquipmentRewardModel : MonoBehaviour, ITextModel, ISpriteModel
    {
        [ImplementsAllInterfaces(typeof(IIAPRewardModel))]
        [SerializeField] Object rewardModel;
        [SerializeField] int equipmentRewardIndex;

        /// <summary>
        /// Returns text from defined settings and level depending on index. Index zero is type, 
        /// one is name, two is description, three is level and four is bonus respectively.
        /// </summary>
        public string GetText(int index = 0)
        {
            ISpecificEquipmentRewardModel equipmentReward = GetEquipmentReward();
            if (equipmentReward == null)
                return string.Empty;

            EquipmentSettings equipmentSetting = equipmentReward.GetEquipmentSettings();
            // Indices 0 to 2 come straight from the settings, and so do negative indices.
            if (index < 3)
                return equipmentSetting.GetText(index);

            int equipmentLevel = equipmentReward.GetEquipmentLevel();

            switch (index)
            {
                case 3: return equipmentLevel.ToString();
                case 4:
                    // The shown bonus is the base value at the reward level times the inventory
                    // multiplier for the equipment type; for example, a base of 0.2 with a
                    // multiplier of 1.5 shows 0.3 in the bonus's display type.
                    float bonus = equipmentSetting.CalculateBonusValue(equipmentLevel) * ScriptableSingleton<InventoryManager>.Instance.GetBonusMultiplier(equipmentSetting.Type);
                    DisplayValueType displayValueType = ScriptableSingleton<BonusesSettings>.Instance.GetBonusValueType(equipmentSetting.Bonus);
                    return FloatParameterText.GetFloatText(bonus, displayValueType);
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Returns sprite from defined settings depending on index. Index zero is icon, and 
        /// one is display sprite respectively.
        /// </summary>
        public Sprite GetSprite(int index = 0)
        {
            ISpecificEquipmentRewardModel equipmentReward = GetEquipmentReward();
            if (equipmentReward == null)
                return null;

            EquipmentSettings equipmentSetting = equipmentReward.GetEquipmentSettings();
            return equipmentSetting.GetSprite(index);
        }

        ISpecificEquipmentRewardModel GetEquipmentReward()
        {
            // Throws if rewardModel is unassigned. An index out of range, or a reward that is not
            // equipment, gives null, and the getters then return empty text or a null sprite.
            IIAPRewardModel rewardModel = this.rewardModel as IIAPRewardModel;
            IRewardViewModel[] rewards = rewardModel.GetRewards();
            if (equipmentRewardIndex >= rewards.Length || equipmentRewardIndex < 0)
                return null;

            return rewards[equipmentRewardIndex] as ISpecificEquipmentRewardModel;
        }
    }
}
