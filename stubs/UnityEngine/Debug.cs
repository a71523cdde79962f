// Stand-in for Unity's Debug.
namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>
		/// Writes the message to standard output.
		/// </summary>
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
