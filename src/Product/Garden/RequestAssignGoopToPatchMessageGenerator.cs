/*
 * Builds an assign-goop request from two serialized objects, taking the patch number from the
 * patch model and the order from the goop.
 */
using UnityEngine;
using Zaltarex.Utils;
using Zaltarex.Messages;
using System;

namespace Product.Garden {
    public class RequestAssignGoopToPatchMessageGenerator : MessageGeneratorPredicateComponent<RequestAssignGoopToPatchMessage> {
        [SerializeField, ImplementsAllInterfaces(typeof(IGoopModel))]
        UnityEngine.Object goop;
        [SerializeField, ImplementsAllInterfaces(typeof(IGardenPatchModel))]
        UnityEngine.Object patchModel;

        public override object New() {
            // A field that does not implement its interface gives null from the as-cast, and this
            // line then throws.
            return new RequestAssignGoopToPatchMessage((patchModel as IGardenPatchModel).PatchNumber, (goop as IGoopModel).Order);
        }
    }
}
