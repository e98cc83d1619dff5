namespace Spine {
	/// <summary>
	/// Determines the direction an AnimationState is mixing.
	/// </summary>
	public enum MixDirection {
		/// <summary>
		/// Whether the animation is mixing in or out.
		/// </summary>
		In,
		Out
	}
}
