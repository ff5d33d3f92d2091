/*
 * Declares an empty class that has only a default constructor.
 */
namespace Licensing
{
	public class PlaceholderType
	{
		public PlaceholderType()
		{
		}
	}
}
