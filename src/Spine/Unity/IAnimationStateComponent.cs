namespace Spine.Unity {
	/// <summary>
	/// The interface for an animation state component. Extension methods are provided for convenience when accessing implementations of this interface.</summary>
	public interface IAnimationStateComponent {
		/// <summary>
		/// Gives access to the animation state.
		/// </summary>
		AnimationState AnimationState { get; }
	}
}
