namespace DB
{
	public class ThrowStyleAnimationConfig
	{
		/// <summary>
		/// One animation length per throw style; this class fixes no unit for it.
		/// </summary>
		public PitchThrowStyle m_pitchThrowStyle;
		public float m_animationLength;
	}
}
