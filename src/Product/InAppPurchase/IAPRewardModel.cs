/*
 * An IAP asset that adds the granted rewards on top of IAPModel's purchase data: gem and chest
 * counts, equipment, reward view models, a prominent reward type and a value multiplier. Most
 * getters return serialized values directly. The equipment level is computed from the current
 * effective max stage, and the rewards array and prominent type are built lazily and cached.
 * GetText maps an index to the offer name or the multiplier. Other indices go to the static
 * GetIAPRewardModelText, which works on any IIAPRewardModel and yields a formatted count or a
 * localized price.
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
    [CreateAssetMenu(menuName = "Hopeless Heroes/IAP/IAP With Rewards")]
    public class IAPRewardModel : IAPModel, IIAPRewardModel
    {
        [SerializeField]
        private int gems;

        [SerializeField]
        private int smallChests;

        [SerializeField]
        private int mediumChests;

        [SerializeField]
        private int largeChests;

        [SerializeField]
        private EquipmentSettings[] equipment;

        /// <summary>
        /// A negative value, including the default -1, means no equipment level is configured.
        /// </summary>
        [TooltipAttribute("The percent between the minimum and maximum level appropriate to the max stage")]
        [SerializeField]
        float equipmentLevelPercent = -1;

        [SerializeField]
        private Sprite IAPImage;

        [SerializeField]
        private LocalizedTextModel offerName;

        /// <summary>
        /// The inspector list; GetRewards copies it into the typed rewards array below on first
        /// use.
        /// </summary>
        [SerializeField, ImplementsAllInterfaces(typeof(IRewardViewModel))]
        private Object[] _rewards;
        private IRewardViewModel[] rewards;

        [SerializeField, EnumBasedString(typeof(RewardType))]
        private string prominentRewardType;

        [SerializeField]
        private int valueMultiplier;

        /// <summary>
        /// -1 marks the type as not yet parsed from prominentRewardType.
        /// </summary>
        RewardType cachedProminentRewardType = (RewardType)(-1);


        public int GetGems()
        {
            return gems;
        }

        public int GetSmallChests()
        {
            return smallChests;
        }

        public int GetMediumChests()
        {
            return mediumChests;
        }

        public int GetLargeChests()
        {
            return largeChests;
        }

        public EquipmentSettings[] GetEquipment()
        {
            return equipment;
        }

        public int GetEquipmentLevel()
        {
            if (equipmentLevelPercent >= 0)
            {
                // The level comes from EquipmentGenerator, given the effective max stage at call
                // time and this percent, so it can rise as the player progresses.
                return Settings.EquipmentGenerator.GetEquipmentLevel(GameState.EffectiveMaxStage, equipmentLevelPercent);
            }

            return -1;
        }

        public IRewardViewModel[] GetRewards()
        {
            // Built only once while the field stays null, so later changes to _rewards are not
            // picked up.
            if (rewards == null)
            {
                rewards = new IRewardViewModel[_rewards.Length];

                for (int i = 0; i < _rewards.Length; i++)
                {
                    // Entries that do not implement IRewardViewModel become null in the cached
                    // array.
                    rewards[i] = _rewards[i] as IRewardViewModel;
                }
            }

            return rewards;
        }

        public RewardType GetProminentRewardType()
        {
            // Re-parses when the cache is unset or its name no longer matches the serialized
            // string, so an edited string takes effect on the next call.
            if (cachedProminentRewardType == (RewardType)(-1) || cachedProminentRewardType.ToString() != prominentRewardType)
            {
                cachedProminentRewardType = EnumUtils.ParseEnum<RewardType>(prominentRewardType, false);
            }

            return cachedProminentRewardType;
        }

        public int GetValueMultiplier()
        {
            return valueMultiplier;
        }

        public Sprite GetSprite(int index = 0)
        {
            return IAPImage;
        }

        public string GetText(int index = 0)
        {
            switch(index)
            {
                // The index is compared against IAPTexts values first; only Name and
                // ValueMultiplier are handled in this method.
                case (int)IAPTexts.Name:
                    return offerName.DefaultText;
				case (int)IAPTexts.ValueMultiplier:
					return valueMultiplier.ToString();
				default:
					return GetIAPRewardModelText(this, index);
			}
        }

        public static string GetIAPRewardModelText(IIAPRewardModel model, int index)
        {
            // Counts below are formatted with "#,0", e.g. 12500 becomes "12,500" under an English
            // culture.
            int value = 0;
            switch (index)
            {
                case (int)IAPTexts.PurchaseCount:
                    value = model.GetCurrentPurchaseCount();
                    break;
                case (int)IAPTexts.TotalCount:
                    value = model.GetPurchaseCountLimit();
                    break;
                case (int)IAPTexts.RemainingCount:
                    // Example: a limit of 5 with 2 bought gives 3.
                    value = model.GetPurchaseCountLimit() - model.GetCurrentPurchaseCount();
                    break;
                default:
                    {
                        // Indices that match no IAPTexts case handled here are reinterpreted as
                        // IAPRewards values.
                        switch ((IAPRewards)index)
                        {
                            case IAPRewards.Gems:
                                value = model.GetGems();
                                break;
                            case IAPRewards.SmallChests:
                                value = model.GetSmallChests();
                                break;
                            case IAPRewards.MediumChests:
                                value = model.GetMediumChests();
                                break;
                            case IAPRewards.LargeChests:
                                value = model.GetLargeChests();
                                break;
                            default:
                                // Any index matching neither enum returns the localized price for
                                // the IAP id directly, skipping number formatting.
                                return IAP.GetLocalizedPriceString(model.GetIapId());
                        }
                        break;
                    }
            }
            
            
            return value.ToString("#,0");
        }
    }
}
