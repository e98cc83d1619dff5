namespace Product.Server
{
    /// <summary>
    /// Reply to AssignGoopToPatch: when the harvest ends (Unix seconds) and the bond found between
    /// the goop and the patch's flower, 0 for none.
    /// </summary>
    public class AssignGoopToPatchCallbackParameters : ParamsBase
    {
        public int timeout;
        public int bond;

        public AssignGoopToPatchCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
}
