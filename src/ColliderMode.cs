/*
 * Collider choices as integers: None is 0, MeshCollider 1, BoxCollider 3.
 */
namespace ch.zentafen.Combine
{
	public enum ColliderMode
	{
		None = 0,
		MeshCollider,
		BoxCollider = 3,
	}
}
