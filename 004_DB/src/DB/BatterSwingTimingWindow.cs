/*
 * For each pitch type and swing style, the first and last swing progress on the spline.
 */
namespace DB
{
	public class BatterSwingTimingWindow
	{
		public enum ID { }
		public ID m_id;
		public PitchTypes m_pitchType;
		public SwingStyles m_swingStyle;
		public float m_firstSwingProgressOnSpline;
		public float m_lastSwingProgressOnSpline;
	}
}
