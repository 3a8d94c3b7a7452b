using System;
using System.Threading.Tasks;
using Ixtarex.Engine;

namespace Game
{
	/// <summary>
	/// Component that retrieves the time from the online platform
	/// - Can apply a debug offset
	/// </summary>
	[Ixtarex.Engine.Component("Game Specific/Online/FederationTimeCompopnent", visibility: false)]
	public class FederationTimeComponent : Component
	{
		/// <summary>
		/// Debug additional offset
		/// - This does not get persisted obviously, it's a reference value
		/// </summary>
		public static TimeSpan DebugAdditionalOffset { get; set; }

		#region Private fields
		/// <summary>
		/// Pending server time retrieval task
		/// </summary>
		private Task timeRetrievalTask;
		private TimeSpan localOffset;
		#endregion

		#region Public properties & methods
		/// <summary>
		/// Get the current server time in UTC
		/// </summary>
		/// <remarks>Could block the thread until the data is ready</remarks>
		public DateTime CurrentServerTimeUTC
		{
			// Server time is local time minus the cached offset. With the offset at 10s, a local
			// 12:05:10 reads 12:05:00, then the debug offset is added.
			get
			{
				// Blocks until a pending fetch sets localOffset. Until the first fetch completes,
				// the offset is zero.
				this.WaitForTask();
				return DateTime.UtcNow - localOffset + DebugAdditionalOffset;
			}
		}
		#endregion

		#region Overrides
		public override void OnStart()
		{
			base.OnStart();

			// Offset is fetched again on resume because the local clock may have changed while the
			// app was suspended.
			World.AppResumed += World_AppResumed;

			ScheduleTask();
		}


		public override void OnStop()
		{
			base.OnStop();

			World.AppResumed -= World_AppResumed;
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Ensure the timeRetrieval task is complete
		/// </summary>
		/// <remarks>Will block the current thread</remarks>
		private void WaitForTask()
		{
			if (timeRetrievalTask != null)
			{
				timeRetrievalTask.WaitAndWork(WaitAndWorkOptions.AllowReentrancy | WaitAndWorkOptions.SkipDispatch);
				// Cleared so later reads don't wait again.
				timeRetrievalTask = null;
			}
		}

		/// <summary>
		/// Create a timeRetrieval task
		/// </summary>
		private void ScheduleTask()
		{
			// Ensure previous task is done
			this.WaitForTask();

			// Task continuations occur on main thread, thanks to the scope
			using (var contextScope = Ixtarex.Engine.GameApplication.Instance.Context.Scope())
			{
				this.timeRetrievalTask = this.World.GetOnlinePlatform()
																					 .GetServerTimeStampUTC()
																					 .ContinueWith(prevTask =>
																						 {
																							 // Offset is local minus server. Per the scope above,
																							 // this runs on the main thread.
																							 localOffset = DateTime.UtcNow - prevTask.Result;
																						 });
			}
		}
		#endregion

		#region Notifications

		private void World_AppResumed()
		{
			this.ScheduleTask();
		}

		#endregion
	}
}
