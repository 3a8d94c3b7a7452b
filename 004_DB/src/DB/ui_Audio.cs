/*
 * Maps an audio id to the name of its audio asset.
 */
namespace DB
{
	public class ui_Audio
	{
		public enum ID { }
		public ID m_id;
		public AudioID m_iD;
		public string m_audioName;
	}
}
