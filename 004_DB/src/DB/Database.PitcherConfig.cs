using System.Collections.Generic;

namespace DB
{
	public partial class Database
	{
		/// <summary>The pitcher speed configurations, one a rank.</summary>
		public List<SpeedRange> m_pitcherConfigs = new List<SpeedRange>();

		/// <summary>Sets config to the configuration of the given rank; leaves it as it is when no row has that rank.</summary>
		public void KnowPitcherConfig(uint rank, ref SpeedRange config)
		{
			foreach (SpeedRange row in m_pitcherConfigs)
			{
				if (row.m_rank == rank)
				{
					config = row;
					return;
				}
			}
		}
	}
}
