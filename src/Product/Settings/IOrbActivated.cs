/*
 * Object that is activated with a PowerUpActivationSource and applied in a separate call.
 */
using static Zaltarex.GameState;

namespace Product.Settings
{
    public interface IOrbActivated
    {
        void Activate(PowerUpActivationSource source);
        void Apply();
    }
}
