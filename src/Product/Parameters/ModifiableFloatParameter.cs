/*
 * A float game value that raises OnParameterChanged after each SetValue.
 */
using UnityEngine;

namespace Product.Parameters
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Parameters/Float Parameter")]
    public class ModifiableFloatParameter : ModifiableParameter<float>
    {
    }
}
