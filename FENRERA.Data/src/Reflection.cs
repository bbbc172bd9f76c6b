/*
 * Declares two empty classes, each with only a public default constructor.
 */
namespace FENRERA.Data
{
	public class Refelection
	{
		public Refelection()
		{
		}
	}

	public class Reflection
	{
		public Reflection()
		{
		}
	}
}
