/*
 * Gathers the public fields of the runtime type into a name-to-value dictionary so callers can
 * look constants up by string. The static constructor loads the URL fields from resource strings
 * before any instance is built.
 */
using System.Collections.Generic;
using System.Reflection;
using IntercomClient;
using Licensing;

namespace IntercomCommon
{
	/// <summary>
	/// major constants
	/// </summary>
	public class AppConstants : ConstantsBase
	{
		public static string URL_GUIDE;
		public static string URL_APP;
		public static string URL_LIC_SERVICE;

		public AppConstants()
		{
			AllConstants = new Dictionary<string, object>();
			var type = this.GetType();
			MemberInfo[] members = type.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
			foreach (var memberInfo in members)
			{
				if (memberInfo.MemberType == MemberTypes.Field)
				{
					FieldInfo field = type.GetField(memberInfo.Name);
					AllConstants.Add(memberInfo.Name, field.GetValue(this));
				}
			}
		}

		static AppConstants()
		{
			URL_GUIDE = ResourceStrings.Get(962);
			URL_APP = ResourceStrings.Get(1011);
			URL_LIC_SERVICE = ResourceStrings.Get(1058);
		}

		public string GetConstant(string constName)
		{
			object value = string.Empty;
			// If the name is missing, TryGetValue leaves value null, so the method returns an
			// empty string.
			AllConstants.TryGetValue(constName, out value);

			return value != null ? value.ToString() : string.Empty;
		}

		public int GetConstantInt(string constName)
		{
			object value = string.Empty;
			AllConstants.TryGetValue(constName, out value);

			// A missing name leaves value null, which Convert.ToInt32 turns into 0.
			return System.Convert.ToInt32(value);
		}
	}
}
