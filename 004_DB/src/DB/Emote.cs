/*
 * An emote's message text, animation frame, icon file id and audio id.
 */
namespace DB
{
	public class Emote
	{
		public enum ID { }
		public ID m_id;
		public Emotes m_name;
		public string m_messageText;
		public string m_animationFrame;
		public FileID m_icon;
		public AudioID m_audio;
	}
}
