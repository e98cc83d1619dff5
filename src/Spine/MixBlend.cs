/*
 * Timeline mix blends Setup, First, Replace and Add, numbered 0 to 3.
 */
namespace Spine {
	public enum MixBlend {
		Setup,
		First,
		Replace,
		Add,
	}
}
