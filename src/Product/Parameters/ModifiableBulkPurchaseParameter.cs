/*
 * The type of AllHeroesSettings.bulkPurchaseMode: a BulkPurchase value raising OnParameterChanged
 * when set.
 */
using UnityEngine;
using static Zaltarex.GameState;

namespace Product.Parameters
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Parameters/Bulk Purchase Parameter")]
    public class ModifiableBulkPurchaseParameter : ModifiableParameter<BulkPurchase>
    {
    }
}
