namespace Product
{
    /// <summary>
    /// Sent when the saved inventory has been replaced with the server's copy.
    /// </summary>
    public class SyncedInventoryWithServerMessage
    {
        public static readonly SyncedInventoryWithServerMessage instance = new SyncedInventoryWithServerMessage();
    }
}
