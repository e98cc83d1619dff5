/*
 * An asset-based predicate for goop selection requests; all of its matching comes from the generic
 * goop predicate base.
 */
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Goop Garden/Messages/Request Select Goop To Assign To Patch Predicate", fileName = "RequestSelectGoopToAssignToPatchMessagePredicate")]
    public class RequestSelectGoopToAssignToPatchMessagePredicate : GoopMessagePredicateBase<RequestSelectGoopToAssignToPatchMessage>
	{
	}
}
