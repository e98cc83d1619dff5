/*
 * A BigInt game value that raises OnParameterChanged after each SetValue.
 */
using UnityEngine;
using Zaltarex;

namespace Product.Parameters
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Parameters/BigInt Parameter")]
    public class ModifiableBigIntParameter : ModifiableParameter<BigInt>
    {
    }
}
