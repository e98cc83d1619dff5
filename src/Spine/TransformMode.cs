/*
 * Flags: NoScaleOrReflection (6) contains NoScale (2), and OnlyTranslation (7) contains every bit
 * used here.
 */
using System;

namespace Spine {
	[Flags]
	public enum TransformMode {
		Normal,
		OnlyTranslation = 7,
		NoRotationOrReflection = 1,
		NoScale = 2,
		NoScaleOrReflection = 6,
	}
}
