/*
 * Pooled component that wraps an IRewardViewModel given on activation and forwards the reward
 * type, sprite and text queries to it.
 */
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.UI;
using static Zaltarex.GameState;
using UnityEngine;

namespace Product.InAppPurchase
{
    public class RewardModelProxy : MonoBehaviour, IPoolable, IRewardViewModel
    {
        private IRewardViewModel model;
        public IRewardViewModel Model => model;

        /// <summary>
        /// Takes the model from the first parameter and returns 1, the count of parameters
        /// consumed. An argument that is not an IRewardViewModel leaves the model null.
        /// </summary>
        public int Activate(params object[] activateParams)
        {
            int paramNum = 0;

            model = activateParams[paramNum++] as IRewardViewModel;

            return paramNum;
        }

        public void ReturnSelf()
        {
            gameObject.SetActive(false);
        }

        public RewardType GetRewardType() => model.GetRewardType();

        public Sprite GetSprite(int index = 0) => model.GetSprite(index);

        public string GetText(int index = 0) => model.GetText(index);
    }
}
