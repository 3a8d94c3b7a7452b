/*
 * Holds two plain records: a daily battle milestone with a point threshold and a claimed flag, and
 * a clan reward tagged with a creation time.
 */
using Ixtarex.OnlinePlatform;
using System;

namespace Game
{
	public class DailyBattleMilestone
	{
		public int Points { get; set; } = 0;
		public bool Claimed { get; set; } = false;

		public DailyBattleMilestone()
		{ }
		public DailyBattleMilestone(int id) : this()
		{
			Points = id;
		}
	};


	public class ClanReward
	{
		public string FedId { get; set; }
		public DateTime Created { get; set; }

		public ClanReward()
		{ }
	};
}
