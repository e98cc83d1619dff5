/*
 * Message contract that carries one int, the order of the flower it concerns.
 */
namespace Product.Garden
{
    public interface IGardenFlowerMessage
    {
        int FlowerOrder { get; }
    }
}
