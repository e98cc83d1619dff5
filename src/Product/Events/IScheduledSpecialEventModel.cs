/*
 * Contract for a special event bounded by start and end times. It covers an active flag, event
 * equipment and goops, rewards for completing the set or reaching a target goop level, bonuses,
 * daily gift overrides, and start and ending notification texts. The Did flags report progress
 * toward those reward goals.
 */
using Zaltarex;
using Product;
using UnityEngine;
using Zaltarex.Animation;
using Zaltarex.UI;
using static Zaltarex.GameState;
using Product.Settings;

namespace Product.Events
{
    public interface IScheduledSpecialEventModel : ITimeInSecondsModel, IModel
    {
        string EventName { get; }
        int StartTime { get; }
        int EndTime { get; }
        bool IsActive { get; }
        string EventPopup { get; }

        bool DidCompleteSet { get; }
        bool DidReachedGoopLevel { get; }
        bool DidUnlockedNewEventEquipment { get; }
        bool DidUnlockedAnyEventEquipment { get; }

        EquipmentSettings[] EventEquipment { get; }
        bool IsGuaranteedFirstFromArena { get; }
        IRewardModel[] CompleteSetRewards { get; }

        PetShardSettings[] EventGoops { get; }
        int EventGoopsOffersCount { get; }
        IRewardModel[] ReachedGoopLevelRewards { get; }
        int TargetGoopLevel { get; }

        EventBonus[] EventBonuses { get; }
        DailyGiftOverride[] DailyGiftOverrides { get; }

        ITextModel EventStartedNotificationText { get; }
        ITextModel EventEndingNotificationText { get; }

        /// <summary>
        /// withGuaranteedFirst defaults to true, so a call that omits it asks for the chance with
        /// that option on.
        /// </summary>
        float GetChanceFromChest(GachaSkin chestType, bool withGuaranteedFirst = true);
        float GetChanceFromArena();
    }
}
