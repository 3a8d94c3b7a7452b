/*
 * A table row describing one PVP league division: trophy thresholds, leaderboard size, reward and
 * bonus settings, and a map from star counts to the trophy threshold each needs.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using TableLoader = Ixtarex.Engine.TableLoader;

namespace Game
{
	public class PVPLeagueDivision : TableLoader.GenericElement<int>
	{
		public int Id { get; set; }
		public string TagName { get; set; }
		public string Picture { get; set; }
		public string Color { get; set; }
		public string PotentialRewards { get; set; }
		public int CratePercentageIncrement { get; set; }
		public float XpBonusPercentage { get; set; }
		[ColumnName("Trophies.MinimumThreshold")]
		public int TrophiesMin { get; set; }
		[ColumnName("Trophies.MaximumThreshold")]
		public int TrophiesMax { get; set; }
		[ColumnName("Trophies.DemotionThreshold")]
		public int TrophiesDemotionThreshold { get; set; }
		[ColumnName("LeaderboardSize")]
		public int LeagueSize { get; set; }
		[ColumnName("GentleTrophies.Win")]
		public int GentleTrophiesWin { get; set; } = 25;
		[ColumnName("GentleTrophies.Lose")]
		public int GentleTrophiesLose { get; set; } = - 10;
		[ColumnName("GentleTrophies.Draw")]
		public int GentleTrophiesDraw { get; set; } = 10;

		/// <summary>
		/// Each key is a star count and each value is the minimum trophies for it.
		/// </summary>
		public Dictionary<int, int> StarsByTrophies { get; set; } = new Dictionary<int, int>();

		/// <summary>
		/// Returns the key of the last entry, in enumeration order, whose threshold the trophies
		/// reach, or 0 if none do or the map is empty. With {1:100, 2:200}, 150 trophies gives 1.
		/// </summary>
		public int GetStarsByTrohies(int trophies)
		{
			int result = 0;

			foreach (var star in this.StarsByTrophies)
			{
				if (trophies >= star.Value)
					result = star.Key;
			}

			return result;
		}

		/// <summary>
		/// Counts the entries, not the largest key.
		/// </summary>
		public int MaxStars => this.StarsByTrophies.Count;
	}
}
