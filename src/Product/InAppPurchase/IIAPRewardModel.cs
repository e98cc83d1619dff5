/*
 * Describes what one in-app purchase grants: one getter for each IAPRewards kind, the equipment
 * level, view models for display, the prominent reward type and a value multiplier.
 */
using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.InAppPurchase;
using Zaltarex.UI;
using Product.Settings;

namespace Product.InAppPurchase
{
    public interface IIAPRewardModel : IIAPModel, ITextModel, ISpriteModel
    {
        int GetGems();
        int GetSmallChests();
        int GetMediumChests();
        int GetLargeChests();

        EquipmentSettings[] GetEquipment();
        int GetEquipmentLevel();

        IRewardViewModel[] GetRewards();
        RewardType GetProminentRewardType();
        int GetValueMultiplier();
    }
}
