namespace Product.Boss
{
    /// <summary>Sent when a boss fight starts.</summary>
    public class SpawnBossMessage
    {
    }
}
