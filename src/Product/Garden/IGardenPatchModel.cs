/*
 * Garden patch contract with a read-only patch number, flower order, assigned goop order and
 * PatchState; Timeout is its only settable value.
 */
using Zaltarex.UI;

namespace Product.Garden
{
    public interface IGardenPatchModel : ITimeInSecondsModel, ITimestampModel
    {
        int PatchNumber { get; }
        int FlowerOrder { get; }
        int AssignedGoopOrder { get; }
        int Timeout { get; set; }
        PatchState State { get; }
    }
}
