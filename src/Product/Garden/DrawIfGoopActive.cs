using UnityEngine;

using Zaltarex.UI;
using Zaltarex.Utils;

using Product.Settings;

namespace Product.Garden
{
    /// <summary>
    /// UI element visibility is dictated based on the active <see cref="PetShardSettings"/> and a 
    /// given <see cref="IGoopModel"/>.
    /// </summary>
    public class DrawIfGoopActive : ShouldDrawBase
    {
        /// <summary>
        /// The goop to use for comparison to the active <see cref="PetShardSettings"/>.
        /// </summary>
        [ImplementsAllInterfaces(typeof(IGoopModel))]
        [SerializeField] Object goopModel;
        /// <summary>
        /// True to draw, if the given <see cref="IGoopModel"/> is the active shard; false to draw, 
        /// if the given <see cref="IGoopModel"/> is not the active shard.
        /// </summary>
        [SerializeField] bool drawIfActive = true;

        public override bool ShouldDraw(object message)
        {
            IGoopModel activeShard = PetShardSettings.GetActivePetShard();

            // Shards are matched by Order, not by reference. With no active shard the condition is
            // false, so drawIfActive = false then draws.
            bool isActiveShard = activeShard != null && activeShard.Order == (goopModel as IGoopModel).Order;
            return isActiveShard == drawIfActive;
        }
    }
}
