/*
 * Contract for a garden skill that is bought with a currency, shown with text and a sprite, and
 * reports its level, tier, bonuses and GardenSkillState.
 */
using Zaltarex.Purchasing;
using Zaltarex.UI;
using System.Collections.Generic;

namespace Product.Garden
{
    public interface IGardenSkillModel : ITextModel, ISpriteModel, IPurchasableWithCurrencyModel
    {
        int Order { get; }
        int CurrentLevel { get; }
        int TierForNextLevel { get; }
        int RequiredGardenLevel { get; }
        bool IsMaxed { get; }
        GardenSkillState State { get; }

        Dictionary<string, float> CurrentBonuses { get; }
        bool IsActive { get; }

        /// <summary>
        /// Configure and Upgrade are the only members declared here that are not read-only.
        /// </summary>
        void Configure();
        void Upgrade();
    }
}
