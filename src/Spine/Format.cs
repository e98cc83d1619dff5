/*
 * Texture pixel formats, from Alpha at 0 through RGBA8888 at 6.
 */
namespace Spine {
	public enum Format {
		Alpha, Intensity, LuminanceAlpha, RGB565, RGBA4444, RGB888, RGBA8888
	}
}
