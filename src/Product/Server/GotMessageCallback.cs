namespace Product.Server
{
    /// <summary>
    /// Callback that iServerAPI.SetMessagesCallback takes; it receives one ClanMessageParams.
    /// </summary>
    public delegate void GotMessageCallback(ClanMessageParams clanMessageParams);
}
