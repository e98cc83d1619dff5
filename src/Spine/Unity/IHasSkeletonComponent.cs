/*
 * Gives read-only access to an ISkeletonComponent; no setter is offered.
 */
namespace Spine.Unity {
	public interface IHasSkeletonComponent {
		ISkeletonComponent SkeletonComponent { get; }
	}
}
