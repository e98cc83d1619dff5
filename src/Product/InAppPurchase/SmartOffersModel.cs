/*
 * Configures the smart offer tiers, first-offer overrides, duration, cooldown and per-tier limit,
 * and exposes the offer state that SmartOffersController changes. The tier number, the count of
 * offers shown in the tier, the current offer id and the bought flag are properties over
 * GameState, so they persist with the save. The current index is held only here and is rebuilt on
 * load. Tier numbers are 1-based indexes into the tier arrays.
 */
using UnityEngine;
using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.Utils;
using System;
using System.Collections.Generic;
using Zaltarex.Config;

namespace Product.InAppPurchase
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Smart Offers Model")]
    public class SmartOffersModel : ScriptableObject
    {
        [Serializable]
        public struct OfferTier
        {
            [ImplementsAllInterfaces(typeof(IIAPRewardModel))]
            public UnityEngine.Object[] offers;
        }

        [Tooltip("Overrides the tiers offers for the first offer. If the tier is not defined here or it has no offers, will default to the regular tier offers")]
        [SerializeField]
        private OfferTier[] firstOfferTiers;

        [SerializeField]
        private float chanceToGetAltFirstOffer;

        private OfferTier[] FirstOfferTiers => firstOfferTiers;

        [SerializeField]
        private OfferTier[] tiers;

        private OfferTier[] Tiers => tiers;

        public int TiersCount => tiers.Length;

        public OfferTier CurrentTier
        {
            get
            {
                // For the first offer overall (a total of 1 or less) in a tier covered by
                // firstOfferTiers, a coin seeded from the Udid hash plus 100 decides whether the
                // override tier is used, with probability chanceToGetAltFirstOffer. The seed makes
                // the outcome the same on every call for a given Udid. An override tier with no
                // offers falls back to the regular tier. Example: tier 2 with 3 override tiers
                // uses firstOfferTiers[1].
                if (GameState.Instance.TotalOffersOffered <= 1 && CurrentOfferTier <= firstOfferTiers.Length)
                {
                    RandomUtils.OverrideSeed(Utilities.StableHash(GameState.Instance.Udid) + 100);
                    bool firstChance = RandomUtils.RandBool(chanceToGetAltFirstOffer);
                    RandomUtils.ResumeSeed();

                    if (firstChance)
                    {
                        OfferTier firstOfferTier = firstOfferTiers[CurrentOfferTier - 1];
                        if (firstOfferTier.offers.Length > 0)
                        {
                            return firstOfferTier;
                        }
                    }
                }
                return tiers[CurrentOfferTier - 1];
            }
        }

        public UnityEngine.Object[] CurrentTierOffers => CurrentTier.offers;

        public int CurrentOfferTier
        {
            get => (int)GameState.Instance.CurrentOfferTier;
            set
            {
                GameState.Instance.CurrentOfferTier = (uint)value;
                currentTierIndex = value;
            }
        }

        public int OffersOfferedInTier
        {
            get => (int)GameState.Instance.OffersOfferedInTier;
            set
            {
                GameState.Instance.OffersOfferedInTier = (uint)value;
            }
        }

        public string CurrentOffer
        {
            get => GameState.Instance.CurrentOffer;
            set
            {
                GameState.Instance.CurrentOffer = value;
            }
        }

        public bool DidBuyCurrentOffer
        {
            get => GameState.Instance.DidBuyCurrentOffer;
            set
            {
                GameState.Instance.DidBuyCurrentOffer = value;
            }
        }

        [SerializeField]
        private ConfigurableInt offersDurationInHours;

        [SerializeField]
        private int cooldownBetweenOffersInSeconds;

        [SerializeField]
        private int offersAllowedPerTier;

        public double OfferEndTime => offerTimeout.EndTime;

        [HeaderAttribute("Debug")]
        [SerializeField, ReadOnly]
        private int currentOfferIndex;

        public int CurrentOfferIndex
        {
            get => currentOfferIndex;
            set => currentOfferIndex = value;
        }

        [SerializeField, ReadOnly]
        protected int currentTierIndex;

        /// <summary>
        /// Example: 24 hours gives 86400 seconds.
        /// </summary>
        public float OffersDurationInSeconds => offersDurationInHours.Value * 60 * 60;

        public int CooldownBetweenOffersInSeconds => cooldownBetweenOffersInSeconds;

        public int OffersAllowedPerTier => offersAllowedPerTier;

        public bool IsCurrentOfferSet => !string.IsNullOrEmpty(CurrentOffer);
        /// <summary>
        /// Assigned in SmartOffersController.OnGameAwake; OfferEndTime reads it, so it must be set
        /// first.
        /// </summary>
        public ITimeout offerTimeout;

        [HeaderAttribute("Debug Offer Duration")]
        [SerializeField]
        private bool debugOfferDuration;

        [SerializeField, ConditionalHide("debugOfferDuration", true)]
        private float debugOfferDurationInSeconds;

        [SerializeField, ConditionalHide("debugOfferDuration", true)]
        protected float debugOfferSecondsLeft;

        /// <summary>
        /// Reorders each tier so that neighbouring offers have different prominent reward types.
        /// For each position, it finds the first later offer whose type differs and swaps it into
        /// the next slot. It returns false as soon as all remaining offers share the type at the
        /// current position, and tiers already processed stay reordered. Example: types A, A, B
        /// become A, B, A and return true, while A, B, B returns false at the second position.
        /// </summary>
        public bool RearrangeOffers()
        {
            // foreach copies each OfferTier struct, but the offers array inside is shared, so the
            // swaps reorder the configured arrays in place.
            foreach (var tier in tiers)
            {
                for (int i = 0; i < tier.offers.Length - 1; i++)
                {
                    RewardType prominentRewardType = (tier.offers[i] as IAPRewardModel).GetProminentRewardType();
                    bool foundDiff = false;
                    for (int j = i + 1; j < tier.offers.Length; j++)
                    {
                        RewardType rewardPotentialReplacement = (tier.offers[j] as IAPRewardModel).GetProminentRewardType();

                        if (prominentRewardType != rewardPotentialReplacement)
                        {
                            var tmp = tier.offers[j];
                            tier.offers[j] = tier.offers[i + 1];
                            tier.offers[i + 1] = tmp;
                            foundDiff = true;
                            break;
                        }
                    }

                    if (!foundDiff)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Gathers offers from both tier arrays into one set, so an offer listed in several tiers
        /// or in both arrays appears once.
        /// </summary>
        public HashSet<IIAPRewardModel> GetAllOffers()
        {
            HashSet<IIAPRewardModel> iaps = new HashSet<IIAPRewardModel>();
            foreach (var tier in tiers)
            {
                foreach (var offer in tier.offers)
                {
                    iaps.Add(offer as IIAPRewardModel);
                }
            }
            foreach (var tier in firstOfferTiers)
            {
                foreach (var offer in tier.offers)
                {
                    iaps.Add(offer as IIAPRewardModel);
                }
            }

            return iaps;
        }
    }
}
