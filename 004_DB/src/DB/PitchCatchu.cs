/*
 * A catch-up rule for a run range and a difficulty: a chance to override the pitch type and throw
 * result, plus X and Y coordinates.
 */
namespace DB
{
	public class PitchCatchu
	{
		public enum ID { }
		public ID m_id;
		public string m_level;
		public int m_runsMin;
		public int m_runsMax;
		public DifficultyLevel m_difficulty;
		public float m_catchupChance;
		public PitchTypes m_pitchOverride;
		public PitchThrowResult m_pitchThrowResultOverride;
		public int m_coordX;
		public int m_coordY;
	}
}
