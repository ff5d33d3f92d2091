/*
 * Turns () => port into "port=11000": the member name comes from the lambda body, and the value
 * from compiling and running it.
 */
using System;
using System.Linq.Expressions;

namespace Licensing
{
	public static class ExpressionHelper
	{
		/// <summary>
		/// "name=value" for () => name.
		/// </summary>
		public static string Describe<T>(Expression<Func<T>> expression)
		{
			return ((MemberExpression)expression.Body).Member.Name + "=" + expression.Compile()();
		}
	}
}
