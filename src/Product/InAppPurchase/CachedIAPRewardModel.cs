/*
 * Forwards every IIAPRewardModel call to the model most recently given to SetIAPModel. This lets a
 * scene component stand in for an IAP model chosen at runtime. SetIAPModel must run before any
 * getter, because each getter dereferences cachedModel without a null check. The component keeps
 * no other state, so its answers change as soon as a new model is set.
 */
using UnityEngine;
using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.InAppPurchase;
using Zaltarex.UI;
using Zaltarex.Utils;
using Zaltarex.Messages;
using Product.Settings;
#pragma warning disable 0618 // unable to change method names as its from an external asset


namespace Product.InAppPurchase
{
    public class CachedIAPRewardModel : MonoBehaviour, IIAPRewardModel
    {
        /// <summary>
        /// Unity does not serialize this private field, so it starts null and is assigned only
        /// through SetIAPModel.
        /// </summary>
        private IIAPRewardModel cachedModel;

        public int GetGems()
        {
            return cachedModel.GetGems();
        }

        public int GetSmallChests()
        {
            return cachedModel.GetSmallChests();
        }

        public int GetMediumChests()
        {
            return cachedModel.GetMediumChests();
        }

        public int GetLargeChests()
        {
            return cachedModel.GetLargeChests();
        }

        public EquipmentSettings[] GetEquipment()
        {
            return cachedModel.GetEquipment();
        }

        public int GetEquipmentLevel()
        {
            return cachedModel.GetEquipmentLevel();
        }

        public IRewardViewModel[] GetRewards()
        {
            return cachedModel.GetRewards();
        }

        public RewardType GetProminentRewardType()
        {
            return cachedModel.GetProminentRewardType();
        }

        public int GetValueMultiplier()
        {
            return cachedModel.GetValueMultiplier();
        }

        public string GetIapId()
        {
            return cachedModel.GetIapId();
        }

        public float GetDiscountFactor()
        {
            return cachedModel.GetDiscountFactor();
        }

        public float GetDefaultPriceInUSD()
        {
            return cachedModel.GetDefaultPriceInUSD();
        }

        public bool IsConsumable()
        {
            return cachedModel.IsConsumable();
        }

        public bool IsOwned()
        {
            return cachedModel.IsOwned();
        }

        public int GetPurchaseCountLimit()
        {
            return cachedModel.GetPurchaseCountLimit();
        }

        public int GetCurrentPurchaseCount()
        {
            return cachedModel.GetCurrentPurchaseCount();
        }

        public bool CanPurchase()
        {
            return cachedModel.CanPurchase();
        }

        /// <summary>
        /// Replaces the wrapped model outright; passing null puts every getter back into the state
        /// where it dereferences null.
        /// </summary>
        public void SetIAPModel(IIAPRewardModel model)
        {
            cachedModel = model;
        }

        /// <summary>
        /// The index is passed through unchanged, so its meaning is whatever the wrapped model
        /// gives it.
        /// </summary>
        public string GetText(int index = 0)
        {
            return cachedModel.GetText(index);
        }

        /// <summary>
        /// As with GetText, the index is interpreted by the wrapped model, not here.
        /// </summary>
        public Sprite GetSprite(int index = 0)
        {
            return cachedModel.GetSprite(index);
        }
    }
}
