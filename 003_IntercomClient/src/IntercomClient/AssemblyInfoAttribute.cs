/*
 * Defines an attribute taking one string, which its constructor discards.
 */
using System;

namespace IntercomClient
{
	public class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
