/*
 * Match rules for each game mode: start modes, default innings, ball, strike and out limits, the
 * fields for little and minor league, and a speed multiplier for the end of the action phase.
 */
namespace DB
{
	public class MatchConfig
	{
		public enum ID { }
		public ID m_id;
		public GameMode m_gameMode;
		public PVEStartMode m_pveStartMode;
		public PVEStartMode m_pveFirstPlayStartMode;
		public uint m_defaultMaxInnings;
		public uint m_gameBallCount;
		public uint m_maxBallCalls;
		public uint m_maxStrikes;
		public uint m_maxOuts;
		public Stadium.ID m_littleLeagueField;
		public Stadium.ID m_minorLeagueField;
		public float m_endOfActionPhaseSpeedMultiplier;
	}
}
