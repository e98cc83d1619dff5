/*
 * Requests a prize claim for the given ScheduledSpecialEventModel, keeping the passed reference
 * unchanged.
 */
using Product.Events;

namespace Product
{
    public class RequestClaimEventPrizesMessage
    {
        public ScheduledSpecialEventModel eventModel;


        public RequestClaimEventPrizesMessage(ScheduledSpecialEventModel eventModel)
        {
            this.eventModel = eventModel;
        }
    }
}
