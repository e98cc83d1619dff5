/*
 * A MonoBehaviour that lets a scene object act as an IIAPRewardModel by passing every call on to
 * the serialized IAPRewardModel in `model`. Each method returns what the same-named method on
 * `model` returns, with its arguments unchanged. The component keeps no state of its own besides
 * that reference, so results always reflect `model`'s current values.
 */
namespace Product.InAppPurchase
{
    using Settings;
    using UI;
    using UnityEngine;
    using Zaltarex;
    using static Zaltarex.GameState;
    using Zaltarex.InAppPurchase;
    using Zaltarex.UI;
    using Zaltarex.Utils;

	public class IAPRewardModelComponent : MonoBehaviour, IIAPRewardModel
    {
        /// <summary>
        /// Set in the inspector. Every member below reads through it, so it must be assigned before
        /// any of them is called.
        /// </summary>
        [SerializeField]
        private IAPRewardModel model;

        #region IIAPRewardModel

        public int GetGems()
        {
            return model.GetGems();
        }

        public int GetSmallChests()
        {
            return model.GetSmallChests();
        }

        public int GetMediumChests()
        {
            return model.GetMediumChests();
        }

        public int GetLargeChests()
        {
            return model.GetLargeChests();
        }

        public EquipmentSettings[] GetEquipment()
        {
            return model.GetEquipment();
        }

        public int GetEquipmentLevel()
        {
            return model.GetEquipmentLevel();
        }

        public IRewardViewModel[] GetRewards()
        {
            return model.GetRewards();
        }

        public RewardType GetProminentRewardType()
        {
            return model.GetProminentRewardType();
        }

        public int GetValueMultiplier()
        {
            return model.GetValueMultiplier();
        }

        #endregion
        public string GetIapId()
        {
            return model.GetIapId();
        }

        public float GetDiscountFactor()
        {
            return model.GetDiscountFactor();
        }

        public float GetDefaultPriceInUSD()
        {
            return model.GetDefaultPriceInUSD();
        }

        public bool IsConsumable()
        {
            return model.IsConsumable();
        }

        #region IAPModel

        /// <summary>
        /// Ownership, purchase limit, purchase count and purchasability are not cached here. Each
        /// call asks `model` again, so results follow purchases made since the last call.
        /// </summary>
        public bool IsOwned()
        {
            return model.IsOwned();
        }

        public int GetPurchaseCountLimit()
        {
            return model.GetPurchaseCountLimit();
        }

        public int GetCurrentPurchaseCount()
        {
            return model.GetCurrentPurchaseCount();
        }

        public bool CanPurchase()
        {
            return model.CanPurchase();
        }
        #endregion

        #region ITextModel

        /// <summary>
        /// The index goes through unchanged, so the meaning of each text slot is whatever `model`
        /// defines. Index 0 is used when the caller omits it.
        /// </summary>
        public string GetText(int index = 0)
        {
            return model.GetText(index);
        }

        #endregion

        #region ISpriteModel

        /// <summary>
        /// Like GetText, the sprite slot index is passed straight to `model`.
        /// </summary>
        public Sprite GetSprite(int index = 0)
        {
            return model.GetSprite(index);
        }

        #endregion
    }
}
