/*
 * Carries an integer offer tier from a generator asset to receivers. New wraps the tier set in the
 * Inspector into a fresh message, and the value can only be read after that.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex;
using Product.UI;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Player Offer Tier Set", fileName = "PlayerOfferTierSetMessage")]
    public class PlayerOfferTierSetMessageGenerator : MessageGeneratorPredicateBase<PlayerOfferTierSetMessage>
    {
        /// <summary>
        /// No range is enforced, so zero or negative tiers pass through unchanged.
        /// </summary>
        [SerializeField] private int offerTier;

        public override object New()
        {
            return new PlayerOfferTierSetMessage(offerTier);
        }
    }

    public class PlayerOfferTierSetMessage
    {
        private int offerTier;
        public int OfferTier { get => offerTier;}

        public PlayerOfferTierSetMessage(int offerTier)
        {
            this.offerTier = offerTier;
        }
    }
}
