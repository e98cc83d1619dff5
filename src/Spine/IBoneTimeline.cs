namespace Spine {
	/// <summary>
	/// Wraps a Timeline with a single bone index.
	/// </summary>
	public interface IBoneTimeline {
		/// <summary>
		/// Index of the bone this timeline animates.
		/// </summary>
		int BoneIndex { get; }
	}
}
