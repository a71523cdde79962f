using UnityEngine;

namespace ch.zentafen.Combine
{
	/// <summary>
	/// Pairs a mesh with the matrices that place it; Combine reads only Mesh and LocalToWorld.
	/// </summary>
	public class MeshTransform
	{
		/// <summary>
		/// Underlying mesh for this mesh transform.
		/// </summary>
		public Mesh Mesh;

		/// <summary>
		/// The local-to-world transformation matrix of the mesh transform.
		/// </summary>
		public Matrix4x4 LocalToWorld;

		/// <summary>
		/// The world-to-local transformation matrix of the mesh transform.
		/// </summary>
		public Matrix4x4 WorldToLocal;


	}
}
