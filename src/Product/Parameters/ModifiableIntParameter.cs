/*
 * An int game value that raises OnParameterChanged after each SetValue.
 */
using UnityEngine;

namespace Product.Parameters
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Parameters/Int Parameter")]
    public class ModifiableIntParameter : ModifiableParameter<int>
    {
    }
}
