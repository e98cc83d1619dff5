/*
 * Binds the drop tutorial to GardenBossPickup and exposes it as a creatable asset.
 */
using UnityEngine;
using Product.Gameplay.Pickups;

namespace Product.UI
{
    [CreateAssetMenu(menuName = "Tutorials/Garden Boss Drop Show Tutorial Trigger")]
    public class GardenBossDropShowTutorialTrigger : DropShowTutorialTrigger<GardenBossPickup>
    { }
}
