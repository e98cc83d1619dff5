/*
 * Contracts for the daily gift calendar. The model exposes the current day, the claim state and
 * the reward for each day; the controller turns a day index into a reward day.
 */
using UnityEngine;
using Zaltarex;
using Product;
using Zaltarex.UI;

namespace Product
{
    public interface IDailyGiftModel
    {
        int CurrentDay { get; }
        bool CanClaim { get; }
        IRewardViewModel GetRewardByDay(int rewardDayIndex);
        bool IsBigReward(int rewardDayIndex);
    }

    public interface IDailyGiftDayModel : IModel
    {
        int GetDay();
    }

    public interface IDailyGiftController
    {
        int GetRewardDay(int dayIndex);
    }
}
