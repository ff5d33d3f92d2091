using System;

namespace Licensing
{
	public static class StringHelper
	{
		/// <summary>
		/// At most maxLength characters of s.
		/// </summary>
		public static string Truncate(string s, int maxLength)
		{
			return s.Length > maxLength ? s.Substring(0, maxLength) : s;
		}

		/// <summary>
		/// s less its last count characters, as a program's file name less ".exe".
		/// </summary>
		public static string RemoveLast(string s, int count)
		{
			return s.Length > count ? s.Substring(0, s.Length - count) : string.Empty;
		}

		/// <summary>
		/// True when a and b are equal, ignoring case.
		/// </summary>
		public static bool EqualsIgnoreCase(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// True when a contains b, ignoring case.
		/// </summary>
		public static bool ContainsIgnoreCase(string a, string b)
		{
			return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}
}
