/*
 * Aiming modes, with ClosestTarget fixed at 0 and the rest numbered 1 to 3.
 */
namespace Prototype
{
    public enum AimingMode
    {
        ClosestTarget = 0,
        RandomTarget,
        Drag,
        Arc
    }
}
