/*
 * Minimal contract for anything that has a parameterless Update method.
 */
namespace Spine {
	public interface IUpdatable {
		void Update ();
	}
}
