/*
 * Declares a public class UserInterfaceDll that has no members.
 */
namespace UserInterface
{

	public class UserInterfaceDll
	{
	}
}
