/*
 * Text model that also exposes a read-only garden level number.
 */
using Zaltarex.UI;

namespace Product.Garden
{
    public interface IGardenLevelModel : ITextModel
    {
        int GardenLevel { get; }
    }
}
