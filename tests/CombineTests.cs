/*
 * These xUnit tests build each part with Part, which gives a mesh the same three corners and a
 * translation along z. They then check the combined vertices, shifted indices, filled attributes
 * and recomputed normals.
 */
using ch.zentafen.Combine;
using UnityEngine;
using Xunit;

public class CombineTests
{
	private static readonly Vector3[] Corners = { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) };
	private static readonly Vector2[] Uv = { new Vector2(1, 2), new Vector2(3, 4), new Vector2(5, 6) };

	private static MeshTransform Part(Mesh mesh, int[] triangles, float z)
	{
		mesh.vertices = Corners;
		mesh.triangles = triangles;
		return new MeshTransform { Mesh = mesh, LocalToWorld = Matrix4x4.Translate(new Vector3(0, 0, z)) };
	}

	[Fact]
	public void CombinePlacesShiftsAndRecomputesNormals()
	{
		// The normals supplied here are the corner positions rather than unit z, so the final
		// check passes only if they are replaced.
		var first = new Mesh { normals = Corners, uv = Uv };
		var mesh = new Mesh();
		mesh.Combine(new[] { Part(first, new[] { 0, 1, 2 }, 0), Part(new Mesh(), new[] { 0, 2, 1 }, 5) }, false, true);

		Assert.Equal(new[] { Corners[0], Corners[1], Corners[2], new Vector3(0, 0, 5), new Vector3(1, 0, 5), new Vector3(0, 1, 5) }, mesh.vertices);
		// The second part's indices 0, 2, 1 are offset by the first part's three vertices, giving
		// 3, 5, 4.
		Assert.Equal(new[] { 0, 1, 2, 3, 5, 4 }, mesh.triangles);
		Assert.Equal(new[] { Uv[0], Uv[1], Uv[2], default, default, default }, mesh.uv);
		Vector3 up = new Vector3(0, 0, 1), down = new Vector3(0, 0, -1);
		// The first triangle goes (0,0,0), (1,0,0), (0,1,0), whose cross product is (0,0,1); the
		// reversed order of the second part flips it to (0,0,-1).
		Assert.Equal(new[] { up, up, up, down, down, down }, mesh.normals);
	}

	[Fact]
	public void MergeFillsMissingAttributes()
	{
		var parts = new[] { Part(new Mesh(), new[] { 0, 1, 2 }, 0), Part(new Mesh { uv2 = Uv }, new[] { 0, 1, 2 }, 1) };
		var mesh = new Mesh();
		// The same mesh is reused, so the false run passes only if Combine clears the six UVs left
		// by the true run.
		foreach (bool merge in new[] { true, false })
		{
			mesh.Combine(parts, merge, true);
			Assert.Equal(new[] { default, default, default, Uv[0], Uv[1], Uv[2] }, mesh.uv2);
			// Neither part has uv, yet merging still yields six default entries.
			Assert.Equal(merge ? 6 : 0, mesh.uv.Length);
		}
	}
}
