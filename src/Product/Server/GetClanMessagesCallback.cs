namespace Product.Server
{
    /// <summary>
    /// Callback for iServerAPI.GetClanMessages, which receives one parameters object.
    /// </summary>
    public delegate void GetClanMessagesCallback(GetClanMessagesCallbackParameters getClanMessagesCallbackParameters);
}
