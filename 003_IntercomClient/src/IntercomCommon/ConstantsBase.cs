using System.Collections.Generic;

namespace IntercomCommon
{
	/// <summary>
	/// Holds the constants of a derived class by name.
	/// </summary>
	public class ConstantsBase
	{
		protected Dictionary<string, object> AllConstants;
	}
}
