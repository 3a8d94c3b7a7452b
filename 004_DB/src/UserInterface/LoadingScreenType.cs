using DB;

namespace UserInterface
{
	/// <summary>
	/// With a single member, every default value reads as LoadingGeneric.
	/// </summary>
	public enum LoadingScreenType
	{
		LoadingGeneric = 0,
	}
}
