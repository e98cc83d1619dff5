/*
 * Text model for a chest that gives its GachaSkin kind and its ChestConfig settings.
 */
using Zaltarex;
using Zaltarex.UI;
using Product.Config;
using Product.Settings;

namespace Product.UI
{
    public interface IChestModel : ITextModel
    {
        GachaSkin GetChestType();
        ChestConfig GetChestConfig();
    }
}
