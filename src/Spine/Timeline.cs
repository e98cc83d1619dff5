/*
 * Animation timeline contract: an int PropertyId plus an Apply step that takes the skeleton, a
 * time range, an event list, alpha, blend and mix direction.
 */
namespace Spine {
	public interface Timeline {
		int PropertyId { get; }

		void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha, MixBlend blend, MixDirection direction);
	}

	/// <summary>
	/// Internal kinds numbered by position, from Rotate at 0 through TwoColor at 14.
	/// </summary>
	internal enum TimelineType {
		Rotate,
		Translate,
		Scale,
		Shear,
		Attachment,
		Color,
		Deform,
		Event,
		DrawOrder,
		IkConstraint,
		TransformConstraint,
		PathConstraintPosition,
		PathConstraintSpacing,
		PathConstraintMix,
		TwoColor
	}
}
