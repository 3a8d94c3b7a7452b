/*
 * Counts a string valid unless null or empty; whitespace passes.
 */
namespace SharedComponents.UserInterface.Utils
{
	public static class StringExtensions
	{
		public static bool IsValid(this string str)
		{
			return str != null && str != string.Empty;
		}
	}
}
