/*
 * Builds a quad with UVs and a triangle without them, combines the two into one mesh with the
 * triangle moved two units along x, and prints the result. The command-line word "merge" sets
 * Combine's second argument.
 */
#:project ../src/Combine.csproj
using System;
using System.Linq;
using ch.zentafen.Combine;
using UnityEngine;

var quad = new Mesh();
quad.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0) };
quad.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) };
// The two triangles split the quad along the diagonal from corner 0 to corner 2.
quad.triangles = new[] { 0, 1, 2, 0, 2, 3 };
var triangle = new Mesh();
triangle.vertices = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 1, 0) };
triangle.triangles = new[] { 0, 1, 2 };

var combined = new Mesh();
combined.Combine(new[]
{
	new MeshTransform { Mesh = quad, LocalToWorld = Matrix4x4.Translate(new Vector3()) },
	new MeshTransform { Mesh = triangle, LocalToWorld = Matrix4x4.Translate(new Vector3(2, 0, 0)) },
}, args.Contains("merge"), true);

Console.WriteLine("vertices: " + string.Join(", ", combined.vertices));
Console.WriteLine("normals: " + string.Join(", ", combined.normals));
Console.WriteLine("triangles: " + string.Join(", ", combined.triangles));
// Only the lengths of uv and uv2 are printed, because those lengths show how a UV set that only
// the quad has was carried into the result.
Console.WriteLine("uv: " + combined.uv.Length + ", uv2: " + combined.uv2.Length);
