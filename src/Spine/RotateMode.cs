namespace Spine {
	/// <summary>
	/// Determines how to calculate and interpret values related to a path constraint's rotation.
	/// </summary>
	public enum RotateMode {
		/// <summary>
		/// How rotation along a path is calculated.
		/// </summary>
		Tangent,
		Chain,
		ChainScale
	}
}
