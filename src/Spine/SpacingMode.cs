namespace Spine {
	/// <summary>
	/// Determines how to calculate and interpret values related to a path constraint's spacing.
	/// </summary>
	public enum SpacingMode {
		/// <summary>
		/// Bones are positioned along the path starting at the
		/// offset and moving by the spacing.The number of points is
		/// derived from the lengths of the constraint's bones.
		/// </summary>
		Length,
		/// <summary>
		/// Bones catalogue a fixed number of points along the
		/// path, starting from 0. The number of points is the same
		/// as the constraint's bone count, and the spacing is
		/// ignored.
		/// </summary>
		Fixed,
		/// <summary>
		/// Bones are positioned at a ratio of the total path length,
		/// starting at the offset and moving by the spacing.
		/// </summary>
		Percent
	}
}
