/*
 * Settings for AI pitching and batting, held in a single object with no id: pitch delay bounds,
 * chances to bunt, to guess the pitch and to swing early or late, batter stance positions and
 * strike-zone biases.
 */
namespace DB
{
	public class GlobalAIPitchAndBatConfi
	{
		public float m_firstPitchDelay;
		/// <summary>
		/// Min and max bound the pitch delay; m_firstPitchDelay is a value of its own.
		/// </summary>
		public float m_minPitchDelay;
		public float m_maxPitchDelay;
		public float m_buntChance;
		public float m_pitchGuessChance;
		public AIBattingMode m_aiBattingMode;
		public float m_chanceForSwing;
		public float m_chanceToSwingLate;
		public float m_chanceToSwingEarly;
		public float m_aiBatterMoveSpeed;
		public float m_outterBatterStance;
		public float m_midBatterStance;
		public float m_innerBatterStance;
		/// <summary>
		/// The bias outside the strike zone is set separately for human and for AI.
		/// </summary>
		public float m_outsideStrikeZoneBiasHuman;
		public float m_outsideStrikeZoneBiasAI;
		public float m_swingQualityBoostForCenter;
		public float m_swingChanceFalloffFromCenter;
	}
}
