namespace Spine {
	/// <summary>
	/// Determines how to calculate and interpret values related to a path constraint's position.
	/// </summary>
	public enum PositionMode {
		/// <summary>
		/// Fixed position values are absolute values in distance units.
		/// </summary>
		Fixed,
		/// <summary>
		/// Percentage position values are a ratio in the range 0-1.
		/// </summary>
		Percent
	}
}
