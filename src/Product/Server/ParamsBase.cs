namespace Product.Server
{
    /// <summary>
    /// Base of every server reply: the error code and the server's error text, and on a
    /// ServerDown reply the time the server is back.
    /// </summary>
    public class ParamsBase
    {
        public ServerErrorEnum serverError;
        public string errorMessage;
        /// <summary>
        /// Unix seconds when the server is back; set only on ServerDown replies.
        /// </summary>
        public long serverBackTime;

        public ParamsBase(ServerErrorEnum pServerError, string pErrorMessage)
        {
            serverError = pServerError;
            errorMessage = pErrorMessage;
        }
    }
}
