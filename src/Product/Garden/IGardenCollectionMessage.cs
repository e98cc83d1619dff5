/*
 * Message contract that carries only a garden level, as an int.
 */
namespace Product.Garden
{
    public interface IGardenCollectionMessage
    {
        int GardenLevel { get; }
    }
}
