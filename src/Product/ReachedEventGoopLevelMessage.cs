/*
 * Carries the ScheduledSpecialEventModel whose event goop level was reached; the reference is
 * stored exactly as given.
 */
using Product.Events;

namespace Product
{
    public class ReachedEventGoopLevelMessage
    {
        public ScheduledSpecialEventModel eventModel;


        public ReachedEventGoopLevelMessage(ScheduledSpecialEventModel eventModel)
        {
            this.eventModel = eventModel;
        }
    }
}
