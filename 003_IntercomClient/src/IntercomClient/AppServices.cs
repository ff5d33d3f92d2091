/*
 * Holds one static window host that any code can read or replace.
 */
namespace IntercomClient
{
	public class AppServices
	{
		public static IWindowHost Host;
	}
}
