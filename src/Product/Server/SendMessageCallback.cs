namespace Product.Server
{
    /// <summary>
    /// Callback for iServerAPI.SendMessageToClan, which receives one parameters object.
    /// </summary>
    public delegate void SendMessageCallback(SendMessageCallbackParameters sendMessageCallbackParameters);
}
