/*
 * Split choices: None is 0, then ByShader 1 and ByMaterial 2.
 */
namespace ch.zentafen.Combine
{
	public enum SplitMode
	{
		None = 0,
		ByShader,
		ByMaterial
	}
}
