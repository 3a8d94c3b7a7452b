/*
 * Lists three kinds of debug information, TypeA to TypeC.
 */
namespace UserInterface
{
	public enum DebugInfoType
	{
		TypeA,
		TypeB,
		TypeC
	}
}
