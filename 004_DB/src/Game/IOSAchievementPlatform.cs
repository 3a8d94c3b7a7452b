/*
 * Adapts iOS achievements to IAchievementPlatform. The mutating and notification methods take
 * their arguments and return without effect, and every lookup returns a fixed result.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
namespace Game
{
	public class IOSAchievementPlatform : IAchievementPlatform
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void IncrementAchievementValue(AchievementID achievementIndexe)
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
		public void SetAchievementValue(AchievementID achievementIndexe, int value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopNotifyOnSave(AchievementCallback onStopNotifyOnSave)
		{
		}
		// The lookups of IAchievementPlatform, which this platform's first-commit body does not fill: it holds no achievements.
		public int GetPriorty() => 0;
		/// <summary>
		/// Returns a pair whose Key is default(AchievementID) and whose Value is
		/// default(Achievement), whatever id is asked for.
		/// </summary>
		public KeyValuePair<AchievementID, Achievement> GetAchievement(AchievementID achievementIndex) => default(KeyValuePair<AchievementID, Achievement>);
		/// <summary>
		/// A new empty dictionary is built on each call, so anything a caller adds to it is not
		/// seen by later calls.
		/// </summary>
		public Dictionary<AchievementID, Achievement> GetAchievements() => new Dictionary<AchievementID, Achievement>();
		public KeyValuePair<AchievementID, Achievement> ConvertToAchievement(object achievement) => default(KeyValuePair<AchievementID, Achievement>);
		public bool HasAchievement(AchievementID id) => false;
		public bool CanRewardAchievement(AchievementID id) => false;
	}
}
