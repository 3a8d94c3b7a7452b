/*
 * One athlete row: typed links to its tier, archetype and pitch group, four current and four
 * career stats, skill ranks, batting and pitching figures, avatar paths, and flags for which
 * starting and AI teams include it.
 */
namespace DB
{
	public partial class Athlete
	{
		/// <summary>Row ids start at 1; AthleteNone (0) names no athlete.</summary>
		// NZV1: the player's own athlete, whom the batting HUD names "PLAYER NAME"; no row of this database has it.
		public enum ID { AthleteNone, NZV1 = -2 }
		public ID m_id;
		public string m_name;
		/// <summary>
		/// Typed link into the Tier table, whose rows set max stars and evolution costs.
		/// </summary>
		public Tier.ID m_tier;
		public bool m_isPlayableAthlete;
		public bool m_ghostModeOnly;
		public AthleteArchetype.ID m_archetype;
		public FieldPositions m_fieldPosition;
		public string m_screenName;
		public string m_nickname;
		public int m_stat1;
		public int m_stat2;
		public int m_stat3;
		public int m_stat4;
		public int m_careerStat1;
		public int m_careerStat2;
		public int m_careerStat3;
		public int m_careerStat4;
		public int m_cost;
		public int m_minLevel;
		public int m_maxLevel;
		public int m_battingOrderNumber;
		public int m_pitchingOrderNumber;
		public int m_jerseyNumber;
		public uint m_stars;
		/// <summary>
		/// Links a PitchGroup row, which names the four pitches this athlete throws.
		/// </summary>
		public PitchGroup.ID m_pitchGroup;
		public bool m_rightHanded;
		/// <summary>
		/// Ranks are unsigned, so zero is their floor.
		/// </summary>
		public uint m_speedRank;
		public uint m_armStrengthRank;
		public uint m_mechanicsRank;
		public uint m_controlRank;
		public uint m_commandRank;
		public uint m_staminaRank;
		public uint m_velocityRank;
		public uint m_battingPowerRank;
		public uint m_fieldingRank;
		public float m_battingAverage;
		public uint m_homeRuns;
		public float m_earnedRunAverage;
		public BatterLevels m_batterLevel;
		public FatigueInf.ID m_baseFatigueRank;
		public PitchThrowStyle m_pitchThrowStyle;
		public string m_athleteAvatarPath;
		public string m_athleteSmallAvatarPath;
		/// <summary>
		/// These four flags are separate, so one athlete can sit in the initial team and in any of
		/// the AI teams at once.
		/// </summary>
		public bool m_isInInitialTeam;
		public bool m_isInEasyAITeam;
		public bool m_isInMediumAITeam;
		public bool m_isInHardAITeam;
		public string m_moments;
	}
}
