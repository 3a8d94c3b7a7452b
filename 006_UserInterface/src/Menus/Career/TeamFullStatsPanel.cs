/*
 * Fills a club's stat rows from a list of athlete card data and gives each row hover states.
 * SetData rebuilds the row list, copies data into the rows in order while tracking the highest
 * Max_Rating, and attaches rollover and rollout actions that switch each row between its over and
 * out loops.
 */
using Ixtarex.Aspects;
using DB;
using Game;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Localization;
using UnityEngine;
using UserInterface.Menus.DreamTeam;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Career
{
	public class TeamFullStatsPanel : MovieClip, IFastAccess
	{
		public TeamStatButtonTab btnLogo;
		public TeamStatInfo totalStat;
		public TeamStatInfo stat1;
		public TeamStatInfo stat2;
		public TeamStatInfo stat3;
		public TeamStatInfo stat4;
		public TeamStatInfo stat5;
		public TeamStatInfo stat6;
		public TeamStatInfo stat7;
		private const int MAX_STARS = 5;
		/// <summary>
		/// Rows stat1 to stat7 in display order, rebuilt on every SetData.
		/// </summary>
		private List<TeamStatInfo> stats;
		public void SetData(List<AthleteCardBaseData> data, Club.ID clubId, Database database)
		{
			// Ends as the highest Max_Rating among the rows filled, starting from 0.
			int num = 0;
			UnlockedData unlockedData = new UnlockedData(clubId, "", -1, -1);
			stats = new List<TeamStatInfo>
			{
				stat1,
				stat2,
				stat3,
				stat4,
				stat5,
				stat6,
				stat7
			};
			if (btnLogo != null && btnLogo.icon != null)
			{
				// Runs only when the logo button and its icon exist.
				new UnlockedCardData(unlockedData).Data = true;
			}
			// Rows 0 to 5 take entries in order. With 4 entries, rows 4 and 5 are set to null;
			// entries past the sixth are not shown.
			for (int i = 0; i < 6; i++)
			{
				TeamStatInfo teamStatInfo = stats[i];
				if (i < data.Count)
				{
					teamStatInfo.Data = data[i];
					if (data[i].Max_Rating > num)
					{
						num = data[i].Max_Rating;
					}
				}
				else
				{
					teamStatInfo.Data = null;
				}
			}
			TeamFullStatsPanel teamFullStatsPanel = this;
			// Each row's handlers set its own state: controlOverLoop on rollover and
			// controlOutLoop on rollout. stat7 is wired directly rather than through the list.
			stats[0].AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat1.SetState("controlOverLoop");
			});
			stats[1].AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat2.SetState("controlOverLoop");
			});
			stats[2].AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat3.SetState("controlOverLoop");
			});
			stats[3].AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat4.SetState("controlOverLoop");
			});
			stats[4].AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat5.SetState("controlOverLoop");
			});
			stats[5].AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat6.SetState("controlOverLoop");
			});
			stat7.AddActionRollOver(teamFullStatsPanel, delegate(object obj)
			{
				stat7.SetState("controlOverLoop");
			});
			stats[0].AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat1.SetState("controlOutLoop");
			});
			stats[1].AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat2.SetState("controlOutLoop");
			});
			stats[2].AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat3.SetState("controlOutLoop");
			});
			stats[3].AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat4.SetState("controlOutLoop");
			});
			stats[4].AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat5.SetState("controlOutLoop");
			});
			stats[5].AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat6.SetState("controlOutLoop");
			});
			stat7.AddActionRollOut(teamFullStatsPanel, delegate(object obj)
			{
				stat7.SetState("controlOutLoop");
			});
		}
	}
}
