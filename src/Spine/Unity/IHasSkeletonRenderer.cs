/*
 * Gives read-only access to a SkeletonRenderer; no setter is offered.
 */
namespace Spine.Unity {
	public interface IHasSkeletonRenderer {
		SkeletonRenderer SkeletonRenderer { get; }
	}
}
