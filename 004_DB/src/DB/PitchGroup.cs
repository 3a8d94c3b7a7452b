/*
 * A named set of four pitches, each a typed link into the Pitche table; Athlete rows point here.
 */
namespace DB
{
	public class PitchGroup
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public Pitche.ID m_pitch1;
		public Pitche.ID m_pitch2;
		public Pitche.ID m_pitch3;
		public Pitche.ID m_pitch4;
		public string m_screenName;
	}
}
