using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using DB;
using Ixtarex.Engine;

namespace Game
{
	/// <summary>
	/// Achievement adapter built around one Ixtarex.Engine.World passed at construction, so each
	/// instance belongs to a single world.
	/// </summary>
	public class OnlineConnectionAchievementPlatform : IAchievementPlatform
	{
		/// <summary>
		/// Private, so only this class can change the world context or connection manager it works
		/// through.
		/// </summary>
		private Ixtarex.Engine.World m_worldContext;
		private OnlineConnectionManager m_onlineConnectionManager;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OnlineConnectionAchievementPlatform(Ixtarex.Engine.World worldContext)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void IncrementAchievementValue(AchievementID achievementId)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialise()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyOnSave(AchievementCallback onNotifyOnSave)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAchievementValue(AchievementID achievementId, Int32 value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopNotifyOnSave(AchievementCallback onStopNotifyOnSave)
		{
		}
		// The lookups of IAchievementPlatform, which this platform's first-commit body does not fill: it holds no achievements.
		public int GetPriorty() => 0;
		public KeyValuePair<AchievementID, Achievement> GetAchievement(AchievementID achievementIndex) => default(KeyValuePair<AchievementID, Achievement>);
		public Dictionary<AchievementID, Achievement> GetAchievements() => new Dictionary<AchievementID, Achievement>();
		public KeyValuePair<AchievementID, Achievement> ConvertToAchievement(object achievement) => default(KeyValuePair<AchievementID, Achievement>);
		public bool HasAchievement(AchievementID id) => false;
		public bool CanRewardAchievement(AchievementID id) => false;
	}
}
