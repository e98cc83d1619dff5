namespace Product.Server
{
    /// <summary>
    /// Values are spaced apart so that related states fall into groups.
    /// </summary>
    public enum ConnectionState
    {
        NotConnected = 0,
        LoggedIn = 1, // just got to player server
        VersionTooLow = 100, // either calledignore to update later or need to update now (should refer to app store)
        ServerMaintenance = 110, // need to go to title or something to wait maybe with popup, or tell them to wait for maintenance
        GotPlayerDetails = 200, // all good, ready to proceed with game
        InvalidAccount = 300, // the player's account w/e login server is was deleted
    }
}
