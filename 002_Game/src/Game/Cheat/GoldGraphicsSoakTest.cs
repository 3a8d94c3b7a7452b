using System;
using Game;
using Ixtarex.Engine;
using Ixtarex.Util;
using UserInterface;

namespace Game.Cheat
{
	/// <summary>
	/// Soak test loop: in or out of a match it counts time, then sends the game to the menu, which
	/// chains back into a match. Every tenth cycle it restarts the app.
	/// </summary>
	[Component("Cheat/GoldGraphicsSoakTest")]
	public class GoldGraphicsSoakTest : Component
	{
		public class Args
		{
			public bool RunGoldTest;
		}

		protected Args m_commandLineArgs;

		protected float m_timeSpentInLevel = 0f;
		/// <summary>
		/// 5 * 60 = 300 seconds of accumulated frame time before the next cycle starts.
		/// </summary>
		protected float m_timeToSpendInLevel = 5f * 60f;
		/// <summary>
		/// Runs 0..9 and wraps to 0 in StartTest.
		/// </summary>
		protected int m_testIndex = 0;

		protected override void OnDestroy() { }

		/// <summary>
		/// The database is rebuilt and loaded from Base.xml before QuickLoad, so the profile is
		/// read against that data.
		/// </summary>
		public override void OnStart() 
		{
			// Reduce the waiting in the wheelmenu
			GameInput.QuickAction.CooldownTime = 0.05f;

			// Load a profile immediately
			DB.DB.RebuildDatabase();
			DB.DB.Instance.LoadDBFromFile("db_scripts/Base.xml");
			AccountComponent.QuickLoad(Context);
		}

		public override void OnStop() 
		{
			if (ConnectivityController.Instance != null)
			{
				// Runs only when a connectivity controller exists.
				AccountComponent.QuickSave(Context, isLogout: true);
			}
		}

		public override void OnPostStart() 
		{
			EventSystem.Instance.RegisterEventHandler(GameEvents.PreSpawnLevelOnServer, StadiumLoadOverride);
			EventSystem.Instance.RegisterEventHandler(GameEvents.OnEmbeddedServerLoad, OnEmbeddedServerLoadOverride);
		}

		public override void OnUpdate()
		{
			// Time is not counted before a game descriptor exists.
			if (Game.GameDescriptor.Instance == null)
			{
				return;
			}

			m_timeSpentInLevel += Context.DeltaTime;

			if (m_timeSpentInLevel > m_timeToSpendInLevel)
			{
				StartTest();
			}
		}
		
		public void OnProfileLoaded(object sender, BBRPlayerProfileData e)
		{
			// Concatenating a bool appends "True" or "False" to the name.
			AccountComponent.Instance.CurrentProfileData.PlayerName += m_commandLineArgs.RunGoldTest;
			GoToMatch();
		}


		protected void StartListeningToWorldEvents()
		{
			NotificationCenter.Instance.AddObserver(Constants.Notifications.WorldManager.EnterMatch, OnEnterMatch);
			NotificationCenter.Instance.AddObserver(Constants.Notifications.WorldManager.EnterMenu, OnEnterMenu);
		}

		protected void StopListeningToWorldEvents()
		{
			NotificationCenter.Instance.RemoveObserver(Constants.Notifications.WorldManager.EnterMatch, OnEnterMatch);
			NotificationCenter.Instance.RemoveObserver(Constants.Notifications.WorldManager.EnterMenu, OnEnterMenu);
		}


		/// <summary>
		/// Subscribes to world notifications only on the first cycle of a round. The tenth call
		/// still goes to the menu before it unsubscribes and restarts.
		/// </summary>
		private void StartTest()
		{
			m_timeSpentInLevel = 0f;
			if (m_testIndex == 0)
			{
				StartListeningToWorldEvents();
			}

			// Example: index 9 becomes 0, which triggers the restart below.
			m_testIndex = (m_testIndex + 1) % 10;
			{
				GoToMenu();
			}
			if (m_testIndex == 0)
			{
				StopListeningToWorldEvents();

				StartupFlow.RestartApp(null);
			}
		}


		// Override default level behaviour that drops you in any old level.
		private void StadiumLoadOverride(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
			DB.Stadium.ID stadium = Game.GlobalGameData.SelectedClubData.HomeStadium;
			// The away stadium is forced to the home stadium.
			Game.GlobalGameData.SelectedClubData.AwayStadium = stadium; // otherwise the level is broken (far-away goal)
		}
		private void OnEmbeddedServerLoadOverride(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
			DB.Stadium.ID stadium = Game.GlobalGameData.SelectedClubData.HomeStadium;
			DB.Stadium home = DB.DB.Instance.GetById(stadium);
			// Pins time of day to 14.0 and weather to 0 on the home stadium entry, so every cycle
			// gets the same conditions.
			home.m_fTimeOfDay = 14.0f;
			home.m_nWeather = 0;

			Hub.Instance.MatchPlaceholder = Game.MatchManager.Instance().SpawnRandomPlaceholderAthletes(4, home.ToString());
		}
		


		private void GoToMatch()
		{
			if (AccountComponent.Instance == null) // can happen if we hit the back-button, to get back to the main menu (Ixtarex logo). Just don't go back to gold tests then.
			{
				return;
			}

			Ixtarex.Logs.DebugLogger.LogWithSubject("Menu", "GoToMatch " + m_timeSpentInLevel + " " + m_timeToSpendInLevel + " " + m_testIndex);

			GlobalDefines stadiumDefines = StartupFlow.GetStadiumGlobalDefines();
			// With no stadium defines yet, it only registers handlers and returns. No match is
			// started from this call.
			if (stadiumDefines == null)
			{
				EventSystem.Instance.RegisterEventHandler(GameEvents.OnEmbeddedServerLoad, OnEmbeddedServerLoadOverride);
				EventSystem.Instance.RegisterEventHandler(GameEvents.OnDefinesLoaded, StartupFlow.OnStadiumDefinesLoaded);
				return;
			}

			// re-apply the stadium defines.
			// The menu music can change that.
			StartupFlow.OnStadiumDefinesLoaded(null, SharedObjectId.InvalidId, null);
			Hub.Instance.GoToMatch();

		}

		private void OnEnterMatch(object sender, EventArgs e)
		{
			Ixtarex.Logs.DebugLogger.LogWithSubject("Menu", "OnEnterMatch");
			// Restarts the 300-second count from match entry.
			m_timeSpentInLevel = 0f;
		}


		private void GoToMenu()
		{
			Ixtarex.Logs.DebugLogger.LogWithSubject("Menu", "GoToMenu");

			Hub.Instance.GoToMenu(Hub.MenuToTrigger.QuickEditMenu);

		}

		private void OnEnterMenu(object sender, EventArgs e)
		{
			Ixtarex.Logs.DebugLogger.LogWithSubject("Menu", "OnEnterMenu");
			// Going straight back to a match makes the loop alternate between menu and match.
			GoToMatch();
		}

	}
}
