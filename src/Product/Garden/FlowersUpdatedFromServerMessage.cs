/*
 * Declares a message that carries a list of flower orders. It also declares a Create-menu asset
 * whose New builds such a message from the asset's serialized flowersToUpdate list.
 */
using UnityEngine;
using Zaltarex.Messages;
using System.Collections.Generic;

namespace Product.Garden {
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Flowers Updated From Server", fileName = "FlowersUpdatedFromServerMessage")]
    public class FlowersUpdatedFromServerMessageGenerator : MessageGeneratorPredicateBase<FlowersUpdatedFromServerMessage> {

        public List<int> flowersToUpdate;

        public override object New() {
            // The list is passed by reference, so every message built here shares the asset's list
            // and sees later edits to it.
            return new FlowersUpdatedFromServerMessage(flowersToUpdate);
        }
    }

    public class FlowersUpdatedFromServerMessage {
        private List<int> flowersToUpdate;

        public FlowersUpdatedFromServerMessage(List<int> flowersToUpdate) {
            this.flowersToUpdate = flowersToUpdate;
        }

        public List<int> FlowersToUpdate {
            get {
                return flowersToUpdate;
            }
        }
    }
}
