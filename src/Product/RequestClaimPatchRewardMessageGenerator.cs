/*
 * A component that builds a reward claim request for its linked patch model, reading the patch
 * number each time a request is generated.
 */
using UnityEngine;
using Zaltarex.Utils;
using Product.Garden;
using Zaltarex.Messages;

namespace Product
{
    public class RequestClaimPatchRewardMessageGenerator : MessageGeneratorPredicateComponent<RequestClaimPatchRewardMessage>
    {
        [ImplementsAllInterfaces(typeof(IGardenPatchModel))]
        [SerializeField] private Object patchModel;
        public override object New()
        {
            return new RequestClaimPatchRewardMessage((patchModel as IGardenPatchModel).PatchNumber);
        }
    }
}
