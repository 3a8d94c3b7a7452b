/*
 * The animation length for each pitch throw style.
 */
namespace DB
{
	public class ThrowStyleAnimationConfig
	{
		public enum ID { }
		public ID m_id;
		public PitchThrowStyle m_pitchThrowStyle;
		public float m_animationLength;
	}
}
