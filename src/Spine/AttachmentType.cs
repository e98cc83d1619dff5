/*
 * Spine attachment kinds, from Region at 0 through Clipping at 6.
 */
namespace Spine {
	public enum AttachmentType {
		Region, Boundingbox, Mesh, Linkedmesh, Path, Point, Clipping
	}
}
