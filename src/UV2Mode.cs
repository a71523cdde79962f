/*
 * UV2 choices: Generate is the zero default and Keep is 1.
 */
namespace ch.zentafen.Combine
{
	public enum UV2Mode
	{
		Generate = 0,
		Keep
	}
}
