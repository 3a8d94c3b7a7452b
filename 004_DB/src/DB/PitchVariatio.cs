/*
 * Speed and deviation scales for a pitch type and throw result.
 */
namespace DB
{
	public class PitchVariatio
	{
		public enum ID { }
		public ID m_id;
		public PitchTypes m_pitchType;
		public PitchThrowResult m_result;
		public float m_speedScale;
		public float m_pitchDeviationScale;
	}
}
