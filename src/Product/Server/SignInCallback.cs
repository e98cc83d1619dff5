namespace Product.Server
{
    /// <summary>
    /// Callback shared by SignIn and SignInWithCredential; it receives one parameters object.
    /// </summary>
    public delegate void SignInCallback(SignInCallbackParameters signInCallbackParameters);
}
