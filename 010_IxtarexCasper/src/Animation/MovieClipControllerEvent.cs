namespace Ixtarex.Casper.Animation
{
	/// <summary>Event names a clip's play controller raises; STOP_PLAY when its animation has stopped.</summary>
	public static class MovieClipControllerEvent
	{
		public const string STOP_PLAY = "stopPlay";
	}
}
