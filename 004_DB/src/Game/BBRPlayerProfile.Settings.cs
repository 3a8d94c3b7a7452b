namespace Game
{
	/// <summary>The player's sound levels and game-setting switches that the settings pane shows.</summary>
	public partial class BBRPlayerProfileData
	{
		public int Fx;
		public int Music;
		public int Voices;
		public bool Haptic;
		public bool Subtitles;
		public bool ShowEmotes;
		public bool VoiceChat;
		public bool DataCollection;
	}
}
