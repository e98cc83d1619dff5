/*
 * Declares the message that announces a newly found flower bond and a Create-menu asset type for
 * it. The message holds a flower order, which FlowerOrder exposes. GardenPatchesController
 * dispatches it with the order of the flower planted in the patch.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Flower Bond Discovered", fileName = "FlowerBondDiscoveredMessage")]
    public class FlowerBondDiscoveredMessageGenerator : MessagePredicateBase<FlowerBondDiscoveredMessage> {}

    public class FlowerBondDiscoveredMessage
    {
        private int flower;
        public FlowerBondDiscoveredMessage(int flower)
        {
            this.flower = flower;
        }

        /**
         * The flower identifier
         */
        public int FlowerOrder
        {
            get
            {
                return flower;
            }
        }
    }
}
