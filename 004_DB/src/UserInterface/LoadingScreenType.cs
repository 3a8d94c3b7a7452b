using DB;

namespace UserInterface.BridgeTypes
{
	/// <summary>
	/// Which loading screen to show; Default is the generic one, and the default value of the type.
	/// </summary>
	public enum LoadingScreenType
	{
		LoadingGeneric = 0,
		Default = LoadingGeneric,
		Trailer,
		Home,
		FatalError,
		TryAgain,
		InGame,
		Battle,
		AnimationOffset,
		NewArea,
		Challenge,
		Return,
		Tutorial,
		OnlineConnecting,
	}
}
