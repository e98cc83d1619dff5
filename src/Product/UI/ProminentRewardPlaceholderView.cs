/*
 * Shows the prefab that matches the prominent reward type of one configured offer model. It picks
 * the prefab in Init or in Draw, depending on the inherited shouldLoadPrefabOnDraw flag. The
 * serialized pairs name reward types as strings, and Awake turns them into a lookup.
 */
using System;
using System.Collections.Generic;
using Product.InAppPurchase;
using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.UI;
using static Zaltarex.UI.ZaltarexMenu;
using Zaltarex.Utils;
using Zaltarex.Collections;
using UnityEngine;

namespace Product.UI
{
    public class ProminentRewardPlaceholderView : PlaceholderView
    {
        [Serializable]
        public struct RewardPrefabPair
        {
            [EnumBasedString(typeof(RewardType))]
            public string rewardType;
            public CommonPrefab prefab;
        }

        [SerializeField]
        private RewardPrefabPair[] _rewardPrefabPair;
        private Dictionary<RewardType, CommonPrefab> rewardPrefabPair = new Dictionary<RewardType, CommonPrefab>();

        [ImplementsAllInterfaces(typeof(IIAPRewardModel))]
        [SerializeField]
        private UnityEngine.Object _currentSmartOfferModel;
        private IIAPRewardModel currentSmartOfferModel;

        /// <summary>
        /// Returns the first child whose name equals the name of any configured prefab, checking
        /// pairs in array order, or null if none matches.
        /// </summary>
        public override Transform PrefabInstance
        {
            get
            {
                for (int i = 0; i < _rewardPrefabPair.Length; i++)
                {
                    Transform targetObject = transform.Find(_rewardPrefabPair[i].prefab.name);
                    if (targetObject)
                    {
                        return targetObject;
                    }
                }

                return null;
            }
        }

        protected override void Awake()
        {
            for (int i = 0; i < _rewardPrefabPair.Length; i++)
            {
                // A later pair with the same reward type replaces an earlier one.
                var rewardType = EnumUtils.ParseEnum<RewardType>(_rewardPrefabPair[i].rewardType);
                rewardPrefabPair[rewardType] = _rewardPrefabPair[i].prefab;
            }

            currentSmartOfferModel = _currentSmartOfferModel as IIAPRewardModel;
            base.Awake();
        }

        public override void Init(Dictionary<string, string> parameters)
        {
            if (!shouldLoadPrefabOnDraw)
            {
                // The offer's prominent reward type must have a pair, or the dictionary lookup
                // throws KeyNotFoundException.
                prefab = rewardPrefabPair[currentSmartOfferModel.GetProminentRewardType()];
                base.Init(parameters);
            }
        }

        public override void Draw(object message)
        {
            if (shouldLoadPrefabOnDraw)
            {
                prefab = rewardPrefabPair[currentSmartOfferModel.GetProminentRewardType()];
                base.Draw(message);
            }
        }
    }
}
