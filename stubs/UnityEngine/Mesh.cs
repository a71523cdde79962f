// Stand-in for Unity's Mesh.
namespace UnityEngine
{
	/// <summary>
	/// Holds the vertex data; as in Unity, each getter hands out a copy.
	/// </summary>
	public class Mesh
	{
		private Vector3[] _vertices = new Vector3[0], _normals = new Vector3[0];
		private Vector4[] _tangents = new Vector4[0];
		private Vector2[] _uv = new Vector2[0], _uv2 = new Vector2[0], _uv3 = new Vector2[0], _uv4 = new Vector2[0];
		private Color[] _colors = new Color[0];
		private int[] _triangles = new int[0];

		public Vector3[] vertices { get { return (Vector3[])_vertices.Clone(); } set { _vertices = value; } }
		public Vector3[] normals { get { return (Vector3[])_normals.Clone(); } set { _normals = value; } }
		public Vector4[] tangents { get { return (Vector4[])_tangents.Clone(); } set { _tangents = value; } }
		public Vector2[] uv { get { return (Vector2[])_uv.Clone(); } set { _uv = value; } }
		public Vector2[] uv2 { get { return (Vector2[])_uv2.Clone(); } set { _uv2 = value; } }
		public Vector2[] uv3 { get { return (Vector2[])_uv3.Clone(); } set { _uv3 = value; } }
		public Vector2[] uv4 { get { return (Vector2[])_uv4.Clone(); } set { _uv4 = value; } }
		public Color[] colors { get { return (Color[])_colors.Clone(); } set { _colors = value; } }
		public int[] triangles { get { return (int[])_triangles.Clone(); } set { _triangles = value; } }
		public int vertexCount { get { return _vertices.Length; } }

		/// <summary>
		/// In Unity this reorders the data for the GPU; here it does nothing.
		/// </summary>
		public void Optimize() { }

		/// <summary>
		/// Sets each vertex's normal to the normalized sum of the face normals of the triangles
		/// that use it.
		/// </summary>
		public void RecalculateNormals()
		{
			var sums = new Vector3[_vertices.Length];
			for (int t = 0; t + 2 < _triangles.Length; t += 3)
			{
				Vector3 a = _vertices[_triangles[t]], b = _vertices[_triangles[t + 1]], c = _vertices[_triangles[t + 2]];
				float ux = b.x - a.x, uy = b.y - a.y, uz = b.z - a.z, vx = c.x - a.x, vy = c.y - a.y, vz = c.z - a.z;
				var n = new Vector3(uy * vz - uz * vy, uz * vx - ux * vz, ux * vy - uy * vx);
				for (int k = t; k < t + 3; k++)
				{
					Vector3 s = sums[_triangles[k]];
					sums[_triangles[k]] = new Vector3(s.x + n.x, s.y + n.y, s.z + n.z);
				}
			}
			for (int i = 0; i < sums.Length; i++)
			{
				Vector3 s = sums[i];
				float length = (float)System.Math.Sqrt(s.x * s.x + s.y * s.y + s.z * s.z);
				if (length > 0) { sums[i] = new Vector3(s.x / length, s.y / length, s.z / length); }
			}
			_normals = sums;
		}
	}
}
