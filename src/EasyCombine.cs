namespace ch.zentafen.Combine
{
	public static class EasyCombine
	{
		/// <summary>
		/// Returns a mesh's data for one vertex attribute, one element per vertex. Given indices and
		/// no data, returns default values for each vertex that the indices reach, so that merged
		/// attributes line up with the vertices.
		/// </summary>
		public static T[] GetVertexData<T>(T[] data, int[] indices)
		{
			if (indices == null || (data != null && data.Length > 0)) { return data; }
			int count = 0;
			foreach (int index in indices) { count = System.Math.Max(count, index + 1); }
			return new T[count];
		}
	}
}
