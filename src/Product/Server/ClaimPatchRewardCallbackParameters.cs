namespace Product.Server
{
    /// <summary>
    /// Reply to ClaimPatchReward and SpeedUpHarvest: the points harvested, the flower that grows
    /// next in the patch, and whether the harvested flower was claimed for the first time.
    /// </summary>
    public class ClaimPatchRewardCallbackParameters : ParamsBase
    {
        public int newFlower;
        public int reward;
        public bool isFlowerFirstClaim;

        public ClaimPatchRewardCallbackParameters(
            ServerErrorEnum pServerError = ServerErrorEnum.Success,
            string pErrorMessage = "")
            : base(pServerError, pErrorMessage)
        {
        }
    }
}
