/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace ElveMex.Menu_Framework
{
	public class DummyClass
	{
		public DummyClass()
		{
		}
	}
}
