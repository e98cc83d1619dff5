using UnityEngine;

namespace Product.Gameplay.Pickups
{
    /// <summary>An item dropped in the play field for the player to collect.</summary>
    public class Pickup : MonoBehaviour
    {
    }
}
