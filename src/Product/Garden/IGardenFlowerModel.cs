/*
 * Model contract for one garden flower. It joins text, skin, timing and skeleton animation data
 * with the flower's harvest duration, point range, bond, bonus, rarity and state.
 */
using Zaltarex;
using Zaltarex.Animation;
using static Zaltarex.GameState;
using Zaltarex.UI;
using Product.Settings;

namespace Product.Garden
{
    public interface IGardenFlowerModel : IModel, ITextModel, ISkeletonSkinModel, ITimeInSecondsModel, ISkeletonDataModel, ISkeletonAnimationModel
    {
        int Order { get; set; }
        int RequiredGardenLevel { get; set; }
        int HarvestDurationInHours { get; set; }
        int MinPoints { get; set; }
        int MaxPoints { get; set; }
        int Bond { get; set; }
        float BonusValue { get; set; }
        string BonusType { get; set; }
        /// <summary>
        /// DidFindBond is the one property here with no setter.
        /// </summary>
        bool DidFindBond { get; }
        RarityType Rarity { get; set; }
        GardenFlowerState FlowerState { get; set; }
    }
}
