// Stand-in for Unity's Matrix4x4.
namespace UnityEngine
{
	public struct Matrix4x4
	{
		/// <summary>
		/// The 16 elements, row by row.
		/// </summary>
		private float[] m;

		public static Matrix4x4 Translate(Vector3 vector)
		{
			return new Matrix4x4 { m = new float[] { 1, 0, 0, vector.x, 0, 1, 0, vector.y, 0, 0, 1, vector.z, 0, 0, 0, 1 } };
		}

		/// <summary>
		/// A default Matrix4x4 in this stub has no element array, so this method throws; in Unity
		/// the default is an all-zero matrix and the method returns NaN components instead.
		/// </summary>
		public Vector3 MultiplyPoint(Vector3 point)
		{
			var r = new float[4];
			for (int i = 0; i < 4; i++) { r[i] = m[i * 4] * point.x + m[i * 4 + 1] * point.y + m[i * 4 + 2] * point.z + m[i * 4 + 3]; }
			return new Vector3(r[0] / r[3], r[1] / r[3], r[2] / r[3]);
		}
	}
}
