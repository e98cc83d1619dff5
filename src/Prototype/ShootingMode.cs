/*
 * Shooting modes: Auto is fixed at 0 and Tap is 1.
 */
namespace Prototype
{
    public enum ShootingMode
    {
        Auto = 0,
        Tap,
    }
}
