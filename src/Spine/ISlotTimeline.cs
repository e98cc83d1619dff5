namespace Spine {
	/// <summary>
	/// Wraps a Timeline with a single slot index.
	/// </summary>
	public interface ISlotTimeline {
		/// <summary>
		/// Index of the slot this timeline animates.
		/// </summary>
		int SlotIndex { get; }
	}
}
