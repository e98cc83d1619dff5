/*
 * Gives read-only access to a SkeletonDataAsset; no setter is offered.
 */
namespace Spine.Unity {
	public interface IHasSkeletonDataAsset {
		SkeletonDataAsset SkeletonDataAsset { get; }
	}
}
