/*
 * A component that builds a goop selection request from its goop's order at the time of each call.
 */
using UnityEngine;
using Product.Garden;

namespace Product
{
	public class RequestSelectGoopToAssignToPatchMessageGeneratorComponent : GoopMessageGeneratorComponentBase<RequestSelectGoopToAssignToPatchMessage>
	{
		public override object New()
		{
			return new RequestSelectGoopToAssignToPatchMessage(Goop.Order);
		}
	}
}
