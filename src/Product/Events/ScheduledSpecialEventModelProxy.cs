/*
 * Provides a scene component that stands in for a scheduled special event model. Every property
 * and method of IScheduledSpecialEventModel passes straight through to the object assigned in the
 * inspector. No state is cached here: each access re-casts the serialized reference, so the proxy
 * returns the target's values and arrays without copying them.
 */
using UnityEngine;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product.Events
{
    public class ScheduledSpecialEventModelProxy : MonoBehaviour, IScheduledSpecialEventModel
    {
        /// <summary>
        /// Must reference an object implementing IScheduledSpecialEventModel; otherwise EventModel
        /// is null and every forwarded member throws NullReferenceException.
        /// </summary>
        [ImplementsAllInterfaces(typeof(IScheduledSpecialEventModel))]
        [SerializeField] private UnityEngine.Object eventModel = default;


        /// <summary>
        /// The `as` cast runs on each access, so reassigning eventModel at runtime takes effect on
        /// the next call.
        /// </summary>
        public IScheduledSpecialEventModel EventModel => eventModel as IScheduledSpecialEventModel;

        public string EventName => EventModel.EventName;

        public int StartTime => EventModel.StartTime;

        public int EndTime => EventModel.EndTime;

        public bool IsActive => EventModel.IsActive;

        public string EventPopup => EventModel.EventPopup;

        public bool DidCompleteSet => EventModel.DidCompleteSet;

        public bool DidReachedGoopLevel => EventModel.DidReachedGoopLevel;

        public bool DidUnlockedNewEventEquipment => EventModel.DidUnlockedNewEventEquipment;

        public bool DidUnlockedAnyEventEquipment => EventModel.DidUnlockedAnyEventEquipment;

        public Settings.EquipmentSettings[] EventEquipment => EventModel.EventEquipment;

        public bool IsGuaranteedFirstFromArena => EventModel.IsGuaranteedFirstFromArena;

        public Settings.PetShardSettings[] EventGoops => EventModel.EventGoops;

        public int EventGoopsOffersCount => EventModel.EventGoopsOffersCount;

        public IRewardModel[] CompleteSetRewards => EventModel.CompleteSetRewards;

        public IRewardModel[] ReachedGoopLevelRewards => EventModel.ReachedGoopLevelRewards;

        public int TargetGoopLevel => EventModel.TargetGoopLevel;

        public EventBonus[] EventBonuses => EventModel.EventBonuses;

        public DailyGiftOverride[] DailyGiftOverrides => EventModel.DailyGiftOverrides;

        public ITextModel EventStartedNotificationText => EventModel.EventStartedNotificationText;

        public ITextModel EventEndingNotificationText => EventModel.EventEndingNotificationText;


        /// <summary>
        /// The default of true is restated here, and the caller's choice is passed on unchanged to
        /// the target.
        /// </summary>
        public float GetChanceFromChest(Settings.GachaSkin chestType, bool withGuaranteedFirst = true)
        {
            return EventModel.GetChanceFromChest(chestType, withGuaranteedFirst);
        }

        public float GetChanceFromArena()
        {
            return EventModel.GetChanceFromArena();
        }

        /// <summary>
        /// The index, defaulting to 0, is forwarded as given.
        /// </summary>
        public int GetTimeInSeconds(int index = 0)
        {
            return EventModel.GetTimeInSeconds(index);
        }
    }
}
