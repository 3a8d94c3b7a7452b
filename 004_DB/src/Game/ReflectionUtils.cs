/*
 * Declares ReflectionUtils as a static class that has no members.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public static class ReflectionUtils
	{
	}
}
