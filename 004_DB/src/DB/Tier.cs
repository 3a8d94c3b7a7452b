namespace DB
{
	public class Tier
	{
		/// <summary>Normal: the first tier (a card that has not evolved); Team: a tier whose cap the team's progress sets (no row of the shipped table is one).</summary>
		public enum ID { Normal = 1, Team = -1 }
		public ID m_id;
		public Tiers m_name;
		public string m_tierFrame;
		/// <summary>
		/// The multiplier, star cap and evolve cost are ints, so their type does not rule out
		/// negative values.
		/// </summary>
		public int m_trainingCostMultiplier;
		public int m_maxStars;
		public int m_nextTierEvolveCost;
		/// <summary>The evolution steps (PassiveStepAthleteAttributeUpgrade rows) a card takes on reaching this tier.</summary>
		public Database.ID[] m_CardEvolutionStepIDs = new Database.ID[0];
	}
}
