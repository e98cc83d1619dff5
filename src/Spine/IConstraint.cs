/*
 * Updatable constraint that exposes an Order number alongside its Update method.
 */
namespace Spine {
	public interface IConstraint : IUpdatable {
		int Order { get; }
	}
}
