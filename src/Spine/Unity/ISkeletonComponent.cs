/*
 * Exposes both a Skeleton and a SkeletonDataAsset, both read-only.
 */
namespace Spine.Unity {
	public interface ISkeletonComponent {
		SkeletonDataAsset SkeletonDataAsset { get; }
		Skeleton Skeleton { get; }
	}
}
