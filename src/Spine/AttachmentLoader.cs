/*
 * Factory contract that creates each Spine attachment kind for a given skin and name. Only region
 * and mesh attachments also take a path; the other four kinds are built from skin and name alone.
 */
using System;

namespace Spine {
	public interface AttachmentLoader {
		RegionAttachment NewRegionAttachment (Skin skin, String name, String path);

		MeshAttachment NewMeshAttachment (Skin skin, String name, String path);

		BoundingBoxAttachment NewBoundingBoxAttachment (Skin skin, String name);

		PathAttachment NewPathAttachment (Skin skin, String name);

		PointAttachment NewPointAttachment (Skin skin, String name);

		ClippingAttachment NewClippingAttachment (Skin skin, String name);
	}
}
