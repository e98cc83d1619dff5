namespace Product
{
    /// <summary>
    /// Sent when a goop's level goes up.
    /// </summary>
    public class PetShardUpgradedMessage
    {
    }
}
