/*
 * Pitching weights for quick pitches, a chance for a body pitch, and the visual pitch range.
 */
namespace DB
{
	public class GlobalPitchingConfi
	{
		public float m_quickPitchBallWeight;
		public float m_quickPitchStrikeWeight;
		public float m_quickPitchDiffWeight;
		public float m_chanceForBodyPitch;
		public PitchThrowResult m_visualPitchRange;
	}
}
