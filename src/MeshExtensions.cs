/*
 * Merges the meshes in a MeshTransform array into the target mesh. Each mesh's attribute arrays
 * come from EasyCombine.GetVertexData, its positions are moved by LocalToWorld, and its triangle
 * indices are shifted past the vertices already gathered, then all are appended to shared lists.
 * The lists are finally written into the target, which is optimized and given recalculated
 * normals.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ch.zentafen.Combine
{
	public static class MeshExtensions
	{
		public static void Combine(this Mesh mesh, MeshTransform[] meshes, bool merge, bool transform)
		{
			// Running vertex total from earlier meshes; with a 4-vertex first mesh, the second
			// mesh's index 0 becomes 4.
			int offset = 0;

			var vertices = new List<Vector3>();
			var normals = new List<Vector3>();
			var tangents = new List<Vector4>();
			var uv1 = new List<Vector2>();
			var uv2 = new List<Vector2>();
			var uv3 = new List<Vector2>();
			var uv4 = new List<Vector2>();
			var colors = new List<Color>();
			var triangles = new List<int>();

			Debug.Log("meshes: " + meshes.Length);

			for (int i = 0; i < meshes.Length; i++)
			{
				MeshTransform meshTransform = meshes[i];
				var msh = meshTransform.Mesh;

				int[] indices = null;
				// Triangle indices are passed to GetVertexData only when merge is true; otherwise
				// it gets null.
				if (merge) { indices = msh.triangles; }
			
				var _vertices = EasyCombine.GetVertexData<Vector3>(msh.vertices, indices);
				var _normals = EasyCombine.GetVertexData<Vector3>(msh.normals, indices);
				var _tangents = EasyCombine.GetVertexData<Vector4>(msh.tangents, indices);
				var _uv1 = EasyCombine.GetVertexData<Vector2>(msh.uv, indices);
				var _uv2 = EasyCombine.GetVertexData<Vector2>(msh.uv2, indices);
				var _uv3 = EasyCombine.GetVertexData<Vector2>(msh.uv3, indices);
				var _uv4 = EasyCombine.GetVertexData<Vector2>(msh.uv4, indices);
				var _colors = EasyCombine.GetVertexData<Color>(msh.colors, indices);
				var _triangles = msh.triangles;

				TransformVertices(_vertices, meshTransform.LocalToWorld);
				OffsetTriangles(_triangles, offset);

				AddRange(vertices, _vertices);
				// The count already includes this mesh's vertices, so optional attributes are
				// padded to line up with positions.
				AddRange(normals, _normals, vertices.Count);
				AddRange(tangents, _tangents, vertices.Count);
				AddRange(uv1, _uv1, vertices.Count);
				AddRange(uv2, _uv2, vertices.Count);
				AddRange(uv3, _uv3, vertices.Count);
				AddRange(uv4, _uv4, vertices.Count);
				AddRange(colors, _colors, vertices.Count);

				AddRange(triangles, _triangles);


				offset += msh.vertexCount;

				Debug.Log("_vertices: " + _vertices.Length);
			}



			// Vertices are assigned before triangles so the shifted indices fall within the new
			// vertex count.
			mesh.vertices = vertices.ToArray();
			mesh.normals = normals.ToArray();
			mesh.tangents = tangents.ToArray();
			mesh.uv = uv1.ToArray();
			mesh.uv2 = uv2.ToArray();
			mesh.uv3 = uv3.ToArray();
			mesh.uv4 = uv4.ToArray();
			mesh.colors = colors.ToArray();
			mesh.triangles = triangles.ToArray();

			Debug.Log(" mesh.vertices: " + mesh.vertexCount);
			mesh.Optimize();
			// Replaces the normals copied above with ones computed from the combined triangles.
			mesh.RecalculateNormals();
		}

		/// <summary>
		/// Returns without change if either list is null; the default count of zero adds no
		/// padding.
		/// </summary>
		private static void AddRange<T>(List<T> target, IList<T> source, int count = 0)
		{
			if (target == null || source == null) { return; }
			// Where some mesh has the list, the others get defaults, up to count.
			for (int i = target.Count + source.Count; i > 0 && i < count; i++) { target.Add(default(T)); }
			// With 4 earlier vertices lacking normals and 3 new ones, i runs from 3 to 6, adding 4
			// defaults before the 3 normals.
			target.AddRange(source);
		}

		private static void OffsetTriangles(IList<int> triangles, int offset)
		{
			for (int i = 0; i < triangles.Count; i++) { triangles[i] = triangles[i] + offset; }
		}

		private static void TransformVertices(IList<Vector3> vertices, Matrix4x4 matrix)
		{
			for (int i = 0; i < vertices.Count; i++) { vertices[i] = matrix.MultiplyPoint(vertices[i]); }
		}
}
}
