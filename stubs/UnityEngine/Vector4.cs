// Stand-in for Unity's Vector4.
namespace UnityEngine
{
	public struct Vector4
	{
		public float x, y, z, w;
	}
}
