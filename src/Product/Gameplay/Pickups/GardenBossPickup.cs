namespace Product.Gameplay.Pickups
{
    /// <summary>The item the garden boss drops.</summary>
    public class GardenBossPickup : Pickup
    {
    }
}
