/*
 * A plain reward model that extends PureIAPModel and returns reward amounts held in public fields.
 * Equipment level is computed on each call from the game's effective max stage and a percent, with
 * -1 meaning no equipment level. Reward view models are built from the serialized Unity objects on
 * the first GetRewards call and then reused. Text comes from IAPRewardModel's shared formatter,
 * and no sprite is given.
 */
namespace Product.InAppPurchase
{
    using System;
    using Settings;
    using UI;
    using UnityEngine;
    using UnityEngine.Assertions;
    using Zaltarex;
    using Zaltarex.Config;
    using static Zaltarex.GameState;
    using Zaltarex.InAppPurchase;
    using Zaltarex.UI;
    using Zaltarex.Utils;

    public class PureIAPRewardModel : PureIAPModel, IIAPRewardModel
    {
        public int gems;

        public int smallChests;
        public int mediumChests;
        public int largeChests;

        public EquipmentSettings[] equipment;
        /// <summary>
        /// -1 is a sentinel: while it holds, GetEquipmentLevel returns -1 and does not call the
        /// equipment generator.
        /// </summary>
        public float equipmentLevelPercent = -1f;

        /// <summary>
        /// Stored as Unity objects so they can be assigned in the inspector. The attribute limits
        /// them to IRewardViewModel implementers, and GetRewards casts them.
        /// </summary>
        [ImplementsAllInterfaces(typeof(IRewardViewModel))]
        [SerializeField]
        private UnityEngine.Object[] _rewards;

        /// <summary>
        /// Cache filled by GetRewards. While it is null, the serialized array is read.
        /// </summary>
        public IRewardViewModel[] rewards;

        public RewardType prominentRewardType;

        public int valueMultiplier;

        public int GetGems() { return gems; }

        public int GetSmallChests() { return smallChests; }
        public int GetMediumChests() { return mediumChests; }
        public int GetLargeChests() { return largeChests; }
        public EquipmentSettings[] GetEquipment() { return equipment; }

        public int GetEquipmentLevel()
        {
            // Exact comparison with the sentinel. Any other value, including other negatives, goes
            // to the generator together with the current effective max stage.
            if (equipmentLevelPercent != -1f)
            {
                return EquipmentGenerator.GetEquipmentLevel(GameState.EffectiveMaxStage, equipmentLevelPercent);
            }

            return -1;
        }

        public IRewardViewModel[] GetRewards()
        {
            // Built only once, so changes to `_rewards` after the first call are not seen. An
            // element that does not implement the interface becomes null through `as`.
            if (rewards == null)
            {
                rewards = new IRewardViewModel[_rewards.Length];

                for (int i = 0; i < _rewards.Length; ++i)
                {
                    rewards[i] = _rewards[i] as IRewardViewModel;
                }
            }

            return rewards;
        }

        public RewardType GetProminentRewardType() { return prominentRewardType; }

        public int GetValueMultiplier() { return valueMultiplier; }

        #region ITextModel

        public string GetText(int index = 0)
        {
            // Passes this model to the shared formatter, so the text is built from the fields
            // above.
            return IAPRewardModel.GetIAPRewardModelText(this, index);
        }

        #endregion

        #region ISpriteModel

        public Sprite GetSprite(int index = 0)
        {
            return null;
        }

        #endregion
    }
}
