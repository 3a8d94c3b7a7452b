/*
 * The audio state label and value for each pitch type.
 */
namespace DB
{
	public class PitchSound
	{
		public enum ID { }
		public ID m_id;
		public PitchTypes m_name;
		public string m_audioStateLabel;
		public string m_audioStateValue;
	}
}
