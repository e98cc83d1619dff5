using Zaltarex.UI;

namespace Product
{
    /// <summary>
    /// A reward as the views show it: its type, text and sprite.
    /// </summary>
    public interface IRewardViewModel : IRewardModel, ITextModel, ISpriteModel
    {
    }
}
