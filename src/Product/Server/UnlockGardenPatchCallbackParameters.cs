namespace Product.Server
{
    /// <summary>
    /// Reply to UnlockPatch: the flower that grows in the new patch.
    /// </summary>
    public class UnlockGardenPatchCallbackParameters : ParamsBase
    {
        public int flowerOrder;

        public UnlockGardenPatchCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
}
