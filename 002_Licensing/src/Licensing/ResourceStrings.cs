namespace Licensing
{
	/// <summary>
	/// Stand-in for the product's hidden string table, whose data is not in the project: every id
	/// gives back its own digits. Nothing is decoded here.
	/// </summary>
	public static class ResourceStrings
	{
		public static string Get(int id)
		{
			return id.ToString();
		}

		public static string rv(int id)
		{
			return Get(id);
		}
	}
}
