using System.Runtime.CompilerServices;
using DB;
namespace Game
{
	/// <summary>
	/// iOS implementation of the IAchievementPlatform contract. Callers holding the interface can
	/// swap it with the other adapters without changes.
	/// </summary>
	public class IOSAchievementPlatform : IAchievementPlatform
	{
		/// <summary>
		/// NoInlining keeps each member its own call frame, so it shows by name in stack traces.
		/// </summary>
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
	}
}
