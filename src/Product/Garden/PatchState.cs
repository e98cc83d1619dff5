/*
 * Three patch phases numbered 0 to 2: ReadyToHarvest, Harvesting and DoneHarvesting.
 */
namespace Product.Garden
{
    public enum PatchState
    {
        ReadyToHarvest,
        Harvesting,
        DoneHarvesting
    }
}
