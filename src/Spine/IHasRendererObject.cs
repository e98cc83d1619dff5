/*
 * Holds one untyped renderer object that can be read and replaced.
 */
namespace Spine {
	public interface IHasRendererObject {
		object RendererObject { get; set; }
	}
}
