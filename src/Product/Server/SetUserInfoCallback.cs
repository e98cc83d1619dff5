namespace Product.Server
{
    /// <summary>
    /// Callback for iServerAPI.SetUserInfo, which receives one parameters object.
    /// </summary>
    public delegate void SetUserInfoCallback(SetUserInfoCallbackParameters setUserInfoCallbackParameters);
}
