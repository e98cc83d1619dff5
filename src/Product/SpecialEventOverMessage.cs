/*
 * Signals that the given ScheduledSpecialEventModel's event has ended and holds that model
 * reference.
 */
using Product.Events;

namespace Product
{
    public class SpecialEventOverMessage
    {
        public ScheduledSpecialEventModel eventModel;


        public SpecialEventOverMessage(ScheduledSpecialEventModel eventModel)
        {
            this.eventModel = eventModel;
        }
    }
}
