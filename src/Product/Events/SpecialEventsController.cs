using UnityEngine;
using Zaltarex;

namespace Product.Events
{
    /// <summary>
    /// The special events' progress. The events whose set prizes were claimed are kept by name in
    /// GameState.ClaimedRewardEvents.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Special Events Controller")]
    public class SpecialEventsController : ZaltarexScriptableObject
    {
        public bool HasClaimedEventSetPrizes(ScheduledSpecialEventModel eventModel)
        {
            return GameState.Instance.ClaimedRewardEvents.Contains(eventModel.EventName);
        }
    }
}
