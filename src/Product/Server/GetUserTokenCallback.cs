namespace Product.Server
{
    /// <summary>
    /// Callback for iServerAPI.GetUserToken, which receives one parameters object.
    /// </summary>
    public delegate void GetUserTokenCallback(GetUserTokenCallbackParameters getUserTokenCallbackParameters);
}
