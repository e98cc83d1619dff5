/*
 * Buffer bundle handed to mesh generator callbacks. Because it is a struct, each call gets a copy,
 * but the arrays it holds are still shared, so only changes to array contents reach the caller.
 */
using UnityEngine;

namespace Spine.Unity {
	public struct MeshGeneratorBuffers {
		public int vertexCount;
		public Vector3[] vertexBuffer;
		public Vector2[] uvBuffer;
		public Color32[] colorBuffer;
		public MeshGenerator meshGenerator;
	}

	public delegate void MeshGeneratorDelegate (MeshGeneratorBuffers buffers);

	public delegate void UpdateBonesDelegate (ISkeletonAnimation animated);
}
