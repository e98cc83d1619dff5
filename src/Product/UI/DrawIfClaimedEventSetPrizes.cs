/*
 * Lets a UI element draw depending on whether the configured event's set prizes have been claimed.
 */
using Product.Events;
using Zaltarex;
using Zaltarex.UI;
using UnityEngine;

namespace Product.UI
{
    public class DrawIfClaimedEventSetPrizes : ShouldDrawBase
    {
        [SerializeField]
        private ScheduledSpecialEventModel eventModel;

        [SerializeField]
        private bool drawIfClaimed = true;

        public override bool ShouldDraw(object message = null)
        {
            var claimed = ServiceLocator.Get<SpecialEventsController>().HasClaimedEventSetPrizes(eventModel);
            // When drawIfClaimed is true, the element draws only after the prizes are claimed;
            // when false, it draws only while they are unclaimed.
            return drawIfClaimed == claimed;
        }
    }
}
