/*
 * Declares shared garden messages and Create-menu asset types for them. GardenPatchMessageBase
 * holds the patch number that the patch messages expose. The config message carries the parsed
 * garden JSON, whose "patches" entries GardenPatchesController reads for costs. That controller
 * also dispatches the first-time flower reward request on a flower's first harvest.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product {
    /// <summary>
    /// Subclasses supply the patch number through this constructor, and outside code reads it only
    /// through PatchNumber.
    /// </summary>
    public abstract class GardenPatchMessageBase : IGardenPatchMessage {

        protected int patch;
        protected GardenPatchMessageBase(int patch) {
            this.patch = patch;
        }

        public int PatchNumber {
            get {
                return patch;
            }
        }
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Garden Patch Unlocked", fileName = "GardenPatchUnlockedMessage")]
    public class GardenPatchUnlockedMessageGenerator : MessagePredicateBase<GardenPatchUnlockedMessage> { }

    public class GardenPatchUnlockedMessage : GardenPatchMessageBase {
        public GardenPatchUnlockedMessage(int patch) : base(patch) {
        }
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Garden Timer Finished", fileName = "GardenTimerFinishedMessage")]
    public class GardenTimerFinishedMessageGenerator : MessageGeneratorPredicateNoParameters<GardenTimerFinishedMessage> {  }

    public class GardenTimerFinishedMessage {
        public GardenTimerFinishedMessage() {
        }

        /// <summary>
        /// A shared, ready-made instance, since the message carries no data.
        /// </summary>
        public static readonly GardenTimerFinishedMessage instance = new GardenTimerFinishedMessage();
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Got Goop Garden Config", fileName = "GotGoopGardenConfigMessage")]
    public class GotGoopGardenConfigMessageGenerator : MessagePredicateBase<GotGoopGardenConfigMessage> { }

    public class GotGoopGardenConfigMessage {
        public System.Collections.Generic.Dictionary<string, object> config;

        public GotGoopGardenConfigMessage(System.Collections.Generic.Dictionary<string, object> config) {
            this.config = config;
        }
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Request Apply First Time Flower Reward", fileName = "RequestApplyFirstTimeFlowerRewardMessage")]
    public class RequestApplyFirstTimeFlowerRewardMessageGenerator : MessageGeneratorPredicateBase<RequestApplyFirstTimeFlowerRewardMessage> {

        /// <summary>
        /// Serialized flower order that New puts into each message it builds.
        /// </summary>
        public int flowerOrder;

        public override object New() {
            return new RequestApplyFirstTimeFlowerRewardMessage(flowerOrder);
        }
    }

    /// <summary>
    /// Dispatched by GardenPatchesController with the harvested flower's order when that flower is
    /// claimed for the first time.
    /// </summary>
    public class RequestApplyFirstTimeFlowerRewardMessage {
        private int flowerOrder;

        public RequestApplyFirstTimeFlowerRewardMessage(int flowerOrder) {
            this.flowerOrder = flowerOrder;
        }

        public int FlowerOrder {
            get {
                return flowerOrder;
            }
        }
    }


}
