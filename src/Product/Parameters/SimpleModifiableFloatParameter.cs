/*
 * Same as ModifiableFloatParameter, created from its own asset menu entry.
 */
using UnityEngine;

namespace Product.Parameters
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Parameters/Simple Float Parameter")]
    public class SimpleModifiableFloatParameter : ModifiableFloatParameter
    {
    }
}
