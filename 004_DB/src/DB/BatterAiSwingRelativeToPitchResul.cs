/*
 * For each pitch result, how much the AI batter's strike and outside probabilities rise.
 */
namespace DB
{
	public class BatterAiSwingRelativeToPitchResul
	{
		public enum ID { }
		public ID m_id;
		public PitchThrowResult m_pitchResult;
		public float m_probIncreaseStrike;
		public float m_probIncreaseOutside;
	}
}
