using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using FairPlay;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Templates;
using Ixtarex.Util;
using Jeeves.ClientLib.Messages;
using Jeeves.ClientLib.Messages.Requests;
using Newtonsoft.Json;
using SharedComponents;
using UnityEngine;
using MonoBehaviour = UnityEngine.MonoBehaviour;
using Player = Ixtarex.Engine.World.Player;

namespace Game
{
	/// <summary>
	/// Match logic done on the server.
	/// IMPORTANT: The server runs the pitch animation of a pitch even if there is no batter, and then just doesnt
	/// 			give him a result.
	/// This is to avoid issues where the client runs a remote animation owned by another client (we dont want that to
	/// 			happen)
	/// </summary>
	public class ServerMatchController : BaseMatchController
    {
		/// <summary>
		/// This is a dictionary of athleteId to a dictionary of attributes to numLevelUps for that athlete
		/// </summary>
		private Dictionary<string, Dictionary<AthleteAttributeType, int>> m_levelUpsHistory =
			new Dictionary<string, Dictionary<AthleteAttributeType, int>>();

		/// <summary>
		/// Holds ids of clients that called ClientReady. Being a set, a repeated ready call for the
		/// same id is counted once.
		/// </summary>
		private HashSet<string> m_readyClients = new HashSet<string>();
		private OnlineMessageHandlerServer m_messageHandler;

		/// <summary>
		/// In the editor or batch mode this creates a "Logs/coreAiLogs" folder beside the data
		/// folder on every read. Elsewhere it returns the persistent data path and creates nothing.
		/// </summary>
		public string LogOutputFolderPath
		{
			get
			{
				if (Application.isEditor || Application.isBatchMode)
				{
					string logFolder = Path.Combine(Directory.GetParent(Application.dataPath).FullName, "Logs");
					if (!Directory.Exists(logFolder))
						Directory.CreateDirectory(logFolder);
					
					string logFilePath = Path.Combine(logFolder, "coreAiLogs");
					if (!Directory.Exists(logFilePath))
						Directory.CreateDirectory(logFilePath);
					
					return logFilePath;
				}
				else
				{
					return Application.persistentDataPath;
				}
			}
		}

        protected bool m_isPaused = false;
        #region Match Setup

        #region ATHLETE STAT MODIFIERS

        #endregion

		#region Match Flow

		private List<SystemTimer> m_endedTimers = new List<SystemTimer>();
		private OnlineFastRandom risingStarRandom;
		private List<SystemTimer> m_serverTimers;
		public ActionSim Sim { get; private set; }
		/// <summary>
		/// Based on Time.fixedTime, so it advances in fixed steps. While paused, it returns the time
		/// already spent in the state, as stored by SetPause.
		/// </summary>
		public override float TimeInCurrentGameState
		{
			get
			{
				if (m_isPaused)
				{
					return m_timeInStateBeforeStartingPause;
				}
				return Time.fixedTime - m_timeOfLastStateChange;
			}
		}

		#region Ready Up

		/// <summary>
		/// Compares counts only. Any id passed to ClientReady counts toward the total, whether or
		/// not it belongs to a connected profile.
		/// </summary>
		public bool AreAllClientsReady { get { return m_readyClients.Count == ConnectedProfiles.Length; } }

		#endregion

		#region Ready Up On Server

		public bool IsEmbeddedMode
		{
			get { return false; }
		}

		public override DeploymentType DeploymentType
		{
			get { return DeploymentType.Online; }
		}

		/// <summary>
		/// If the game state doesnt update in this run cycle, the timers wont evaluate
		/// This mirrors what is happening on the state timers (server)
		/// </summary>
		public List<SystemTimer> ServerTimers
		{
			// Timers given here are broadcast once and then cleared in the next OnUpdate.
			set { m_endedTimers = value; }
		}

		#endregion
		
		#endregion
		
		#region Virgin AI Server Visual Sequence API

		#endregion

		#region Different Deployment Methods Impl

		public static void OnSimMatchFinishedEvent(Ixtarex.Engine.World world, BaseballEventArgs.GameResultArgs gameResultArgs,
			BBRPlayerProfileData homeTeamProfile, BBRPlayerProfileData awayTeamProfile, HomeOrAway offensiveTeamHomeOrAway,
			DB.MatchConnectionType matchType)
		{
		}

		#endregion

		#region Match Logic and Event Handlers
		/// <summary>
		/// Called when the sim client has indicaed it's state has done UI is ready
		/// </summary>
		public void ClientReady(string playerId)
		{
			m_readyClients.Add(playerId);
		}

		/// <summary>
		/// Main Init method
		/// </summary>

		public void Init(GameRoundSnapshot grs, BaseballEventArgs.QuitMatchArg quitArg, GameStateType stateToEnter, BaseballEventArgs.BallPitchArgs pitchBallArgs, Action onSnapShotLoadComplete)
		{
			// The snapshot is applied to the world right away. Field and profile restoration
			// follow later in the coroutine callback.
			grs.ApplyGRSSnapshotOnWorld(World.Instance);

			// Put the stadium and field back on the right settings
			// puts the bench boys back on the bench
			// tell the camera to put the ball back on the dish in the outfield
			// reposition runners, replace bases, put hr and walk up animators back in place
			// deal with defensive shifts; move fielders and return
			// get some new ingame stats used later
			World.Instance.StartCoroutine(grs.LoadAndApplyGRSSnapshot(fieldDataState =>
			{
				OnlineModularFieldManager fieldManager = ActiveFieldController as OnlineModularFieldManager;

				//Need to in all cases assign home and away profiles
				string addAwayPlayerId;
				string addHomePlayerId;

				// Without field data, ids come from the snapshot. A missing side gets a "fake" id
				// from 0 to 999999, written back into the snapshot so later lookups return the
				// same id.
				if (fieldDataState == null)
				{
					if (!grs.ConnectedClients.TryGetValue(HomeOrAway.AWAY.ToBool(), out addAwayPlayerId))
					{
						// assign player id to fake AI
						addAwayPlayerId = "fake" + UnityEngine.Random.Range(0, 1000000);

						grs.ConnectedClients[HomeOrAway.AWAY.ToBool()] = addAwayPlayerId;
					}
				}
				else
				{
					addAwayPlayerId = fieldDataState.ConnectedProfiles.awayPlayerId;
				}

				if (fieldDataState == null)
				{
					if (!grs.ConnectedClients.TryGetValue(HomeOrAway.HOME.ToBool(), out addHomePlayerId))
					{
						addHomePlayerId = "fake" + UnityEngine.Random.Range(0, 1000000);
						grs.ConnectedClients[HomeOrAway.HOME.ToBool()] = addHomePlayerId;
					}
				}
				else
				{
					addHomePlayerId = fieldDataState.ConnectedProfiles.homePlayerId;
				}

				// A null here means the active field controller is not an
				// OnlineModularFieldManager.
				if (fieldManager == null || fieldDataState == null)
				{
					// RunNewTask runs the action inline. In the non-request branch, profiles are
					// set before the Init coroutine below starts.
					RunNewTask(() =>
					{
						// Here be dragons!!!
						// WARNING!!! do not expect any serialization from this point on
						// WARNING!!! calls to GetClient online will be inconsistent with those of fieldDataState.ConnectedProfiles

						if (MiscSettingsManagerV2.MatchConfigSettings.IsEnabled_UseOnlineRequestsToGrabProfileData)
						{
							// Local copies are captured by the request callbacks below.
							var awayPlayerId = addAwayPlayerId;
							var homePlayerId = addHomePlayerId;
							// Profiles are assigned only when each request calls back. They may
							// not be set yet when the Init coroutine starts.
							PlayerDatabaseHelper.UpdateRealProfileFromPlayerId(awayPlayerId, profile =>
							{
								ConnectedProfiles.awayPlayerProfileData = profile;
								m_awayProfile = ConnectedProfiles.awayPlayerProfileData;
								ConnectedProfiles.awayPlayerId = awayPlayerId;
								DebugWindowLogger.Instance.Log("Network", "Away Profile Name:" + m_awayProfile.Name);
							});

							PlayerDatabaseHelper.UpdateRealProfileFromPlayerId(homePlayerId, profile =>
							{
								ConnectedProfiles.homePlayerProfileData = profile;
								m_homeProfile = ConnectedProfiles.homePlayerProfileData;
								ConnectedProfiles.homePlayerId = homePlayerId;
								DebugWindowLogger.Instance.Log("Network", "Home Profile Name:" + m_homeProfile.Name);
							});
						}
						else
						{
							ConnectedProfiles.awayPlayerProfileData = ServerPlayerProfileData.GetProfileFromPlayerId(addAwayPlayerId);
							m_awayProfile = ConnectedProfiles.awayPlayerProfileData;
							ConnectedProfiles.awayPlayerId = addAwayPlayerId;

							ConnectedProfiles.homePlayerProfileData = ServerPlayerProfileData.GetProfileFromPlayerId(addHomePlayerId);
							m_homeProfile = ConnectedProfiles.homePlayerProfileData;
							ConnectedProfiles.homePlayerId = addHomePlayerId;
						}
					});
				}
				else
				{
					// Writes each profile into both fieldDataState and ConnectedProfiles so the
					// two stay the same.
					fieldDataState.ConnectedProfiles.awayPlayerProfileData = ServerPlayerProfileData.GetProfileFromPlayerId(addAwayPlayerId);
					ConnectedProfiles.awayPlayerProfileData = fieldDataState.ConnectedProfiles.awayPlayerProfileData;
					m_awayProfile = ConnectedProfiles.awayPlayerProfileData;
					ConnectedProfiles.awayPlayerId = addAwayPlayerId;
					DebugWindowLogger.Instance.Log("Network", "Away Profile Name:" + m_awayProfile.Name);

					fieldDataState.ConnectedProfiles.homePlayerProfileData = ServerPlayerProfileData.GetProfileFromPlayerId(addHomePlayerId);
					ConnectedProfiles.homePlayerProfileData = fieldDataState.ConnectedProfiles.homePlayerProfileData;
					m_homeProfile = ConnectedProfiles.homePlayerProfileData;
					ConnectedProfiles.homePlayerId = addHomePlayerId;
					DebugWindowLogger.Instance.Log("Network", "Home Profile Name:" + m_homeProfile.Name);
				}

				World.Instance.StartCoroutine(Init(grs, () =>
				{
					// its important to do these here instead of non-coroutine-related initialization step
					// those happen when the world is initial constructed
					// the world persists for the entire time the app is open
					// the play profiles for an online match are not set when the world is instanced
					// G11180

					ExecuteInterruptableCoroutine(WaitTillAllClientsReady(() =>
					{
						DebugWindowLogger.Instance.Log("Network",
							"Server Ghosting" + addAwayPlayerId + " g " + awayGhosting);

						string allClientReadyString = LocalizationDB.GetString("loading_all_clients_ready") +
						                              " - Ingame State:" + stateToEnter.ToInt().ToString();

						Log.Print("loadingscreens", allClientReadyString,
							LogPriority.HIGH,
							"ProjectDefault", "ProjectDefault", "Dev", 44);
						// Waits 0.5 seconds after every client is ready before finishing the
						// snapshot load.
						Ixtarex.Engine.WaitTime.WaitForSeconds(World.Instance, 0.5f,
							() =>
							{
								// The caller's completion callback always runs first, before any
								// queued pitch, quit or state entry.
								onSnapShotLoadComplete?.Invoke();
								// Only headless runs with the enqueuer on replay pending work.
								// Undefined and WaitForPitch states skip it.
								if (MatchController.IsHeadless == true && EnableModeEnqueuer == true)
								{
									if (ServiceManager.GetService<INetworkListenerService>() != null && stateToEnter != GameStateType.Undefined && stateToEnter != GameStateType.WaitForPitch)
									{
										if (MatchController != null && pitchBallArgs != null)
										{
											// The queued pitch and quit are deferred to the end of
											// the frame.
											ServiceHelper_WaitForFrameEnd.Instance.wait(() =>
											{
												MatchController.QueuePitchToBatterResult(pitchBallArgs);
											});
										}
										
										if (MatchController != null && quitArg != null)
										{
											ServiceHelper_WaitForFrameEnd.Instance.wait(() =>
											{
												var effectiveQuitArg =
													MatchController.GetQuitArgPruningUnactivePlayer(quitArg);
												MatchController.QuitMatch(effectiveQuitArg);
											});
										}

										// A finished, non-ghosting game goes to
										// ProcessGameFinished instead of entering the GameFinished
										// state.
										if (stateToEnter == GameStateType.GameFinished &&
										    // G11186
										    ServiceManager.GetService<INetworkListenerService>().IsGhosting() == false) {
											World.Instance.StartCoroutine(ServiceHelper_WaitForFrameEnd.Instance.waitEnumerator(() => {
												ProcessGameFinished();
											}));
										} else {
											MatchController.EnterGameState(stateToEnter);
										}
									}
								}
								// DONT CONTINUE IN THAT BRANCH IF MATCH IS NOT READY TO START.
								// WE ARE WAITING ANYWAY FOR START CONFIRMATION (CONSENSUS)
								if (MatchController != null) {
									// CheckFilter runs in every branch whenever a MatchController
									// exists.
									MatchController.CheckFilter();
								}
							});
					}));
				}));
			}));
		}

		public override void Init()
		{
			// for the server match controller, this isnt currently called on the server
			
			// At the moment this is on the server in the headless version of the game
			// Can't Reload Anims Anyway since they are zero length
			// The match starts in a bad state since a frame hasnt passed after the load
			// The AI isnt started yet
			// Therefore we need to make sure the match value is set to terminal
			
		}
		
		/// <summary>
		/// The relaunch service is demobilized only after the client session reports it is no
		/// longer active.
		/// </summary>
		public override void OnDeactivate()
		{
			DebugWindowLogger.Instance.Log("MatchFlow", "Waiting For Session To End Before Demobilizing Service");
			
			// This needs to be the last thing that gets deactivated here since we want to make sure that
			// the relaunch process is ready to go
			if (ServiceManager.GetService<IRelaunchMatchServerService>() != null)
			{
				ServiceHelper_WaitForFrameEnd.Instance.StartCoroutine(
					ServiceHelper_WaitForFrameEnd.Instance.WaitEnumeratorWithStringNodes(
						() =>
						{
							DebugWindowLogger.Instance.Log("MatchFlow", "Service Demobilized");
							ServiceManager.GetService<IRelaunchMatchServerService>().Demobilize();
						},
						() => !MbGame.Instance.Client.Session.IsActive(),
						0.5f));
			}
		}

		public void SetPause(bool isPaused)
		{
			// Setting the same value twice is ignored, so stored pause times are not overwritten.
			if (m_isPaused != isPaused)
			{
				m_isPaused = isPaused;
				if (isPaused)
				{
					// Time already spent in the state. A state change at 10s and a pause at 14s
					// store 4s.
					m_timeInStateBeforeStartingPause = Time.fixedTime - m_timeOfLastStateChange;
					m_timeOfLastPauseStart = Time.fixedTime;
				}
				else
				{
					m_timeOfLastPauseEnd = Time.fixedTime;
				}

			}
		}

		/// <summary>
		/// Forces headless mode with the enqueuer on. Only one profile is replaced: home is checked
		/// first, so away is replaced only when home is not an AI profile.
		/// </summary>
		public void SwitchToAI(BaseballEventArgs.QuitMatchArg quitArg, BaseballEventArgs.BallPitchArgs pitchBallArgs)
		{
			IsHeadless = true;
			EnableModeEnqueuer = true;

			if (m_homeProfile.IsAIProfile)
			{
				// The replacement uses the pitcher's team seed and keeps the old team rating.
				// pitchBallArgs must not be null.
				m_homeProfile = ServerPlayerProfileData.GetAIProfile("AIProfileHome",
					pitchBallArgs.pitcherSnapshot.TeamId.Seed,
					m_homeProfile.TeamRating);
			}
			else if (m_awayProfile.IsAIProfile)
			{
				m_awayProfile = ServerPlayerProfileData.GetAIProfile("AIProfileAway",
					pitchBallArgs.pitcherSnapshot.TeamId.Seed,
					m_awayProfile.TeamRating);
			}

			// Needs Sim to be set beforehand.
			World.Instance.StartCoroutine(Sim.ConfigAndStart(m_homeProfile, m_awayProfile, m_match.currentGameState, pitchBallArgs));
		}

		#region GameLogic Flow

		public override void OnUpdate()
		{
            if (m_homeAwayDataChanged == true)
            {
				OnHomeAwayProfilesChanged();
            }

			// should be done before dequeueAllItems()
			if (Sim != null)
			{
				Sim.UpdateSimSetting(OnlineMatchRules);
				Sim.Update();
			}

			{
				m_handlerQueue.DequeueAllItems();
			}

			// Each ended timer is broadcast once, then the list is cleared.
			for (int i = 0; i < m_endedTimers.Count; i++)
			{
				OnServerTimereComplete(m_endedTimers[i]);
			}

			m_endedTimers.Clear();
		}

		protected override void OnDestroy()
		{
			if (m_messageHandler != null)
			{
				m_messageHandler.Stop();
			}
		}
		#endregion

		#endregion

		#region --------- PROTECTED FUNCTIONS -------------
		#region Stats/Attributes
		/// <summary>
		/// Requires a non-zero stadium id. It is stored only while the debug override is on;
		/// otherwise the override resets to 0.
		/// </summary>
		protected void DebugCheckForStadiumOverride(DB.Stadium.ID currentSelectedStadium)
		{
			ObjectProps.EntryAssertTrue("currentSelectedStadium.Id != 0",currentSelectedStadium.Id != 0);
			if (IsDebugMenuStateStadiumSelectionOverridden == true)
			{
				m_debugMenuStateStadiumSelectionOverride = currentSelectedStadium;
			}
			else
			{
				m_debugMenuStateStadiumSelectionOverride = 0;
			}

			ObjectProps.ExitAssertTrue("!IsDebugMenuStateStadiumSelectionOverridden || m_debugMenuStateStadiumSelectionOverride == DebugMenuState.StadiumSelectionOverride", !IsDebugMenuStateStadiumSelectionOverridden || m_debugMenuStateStadiumSelectionOverride == DebugMenuState.StadiumSelectionOverride);
		}

		#region Stat Management Methods
		
		/// <summary>
		/// Could make this a tracked stat, but then it would be stored and sent to the client, which is too much memory given the volume.
		/// Instead it is logged so it can be saved and analysed outside of the match.
		/// </summary>
		protected void AddLevelUpHistoryEntry(DB.Athlete.ID athleteId, DB.FieldPositions position, AthleteAttributeType attribute)
		{
			var dt = GetCurrentTimeOfDayFloat();
			var playerId = GetClient(position.ToHomeAway());
			// For a ghosted side, the other side's client id is used as the owner.
			if (m_awayGhosting == true && position.ToHomeAway() == HomeOrAway.AWAY)
			{
				playerId = GetClient(position.ToHomeAway().Other());
			}
			else if (m_homeGhosting == true && position.ToHomeAway() == HomeOrAway.HOME)
			{
				playerId = GetClient(position.ToHomeAway().Other());
			}
			new LogEntry("AthleteLevelUp", DebugLogHelper.Matchup, this.GetType())
				.AdditionalData("Dt", dt)
				.AdditionalData("ISHuman", !GetProfileForPlayerId(playerId).IsAIProfile)
				.AdditionalData("AthleteId", athleteId.GetDebugString())
				.AdditionalData("Attribute", attribute)
				.Send();

			// Both the athlete entry and its attribute key must already exist. This increments
			// them and does not create them.
			m_levelUpsHistory[athleteId.GetDebugString()][attribute]++;
		}

		protected void LogAILevelUpsToFile(Dictionary<string, Dictionary<AthleteAttributeType, int>> levelUps)
		{
			var str = JsonConvert.SerializeObject(levelUps);
			string filePath = "";
			if (Application.isEditor || Application.isBatchMode)
			{
				if (!Directory.Exists(LogOutputFolderPath))
				{
					Directory.CreateDirectory(LogOutputFolderPath);
				}
				filePath = Path.Combine(LogOutputFolderPath, GameString);
			}
			else
			{
				filePath = Path.Combine(Application.persistentDataPath, GameString);
			}

			HttpClient client = new HttpClient();
			var content = new StringContent(str, Encoding.UTF8, "text/plain");
			// Clearing and re-adding the header sends a bare "text/plain", without the charset
			// that StringContent adds.
			content.Headers.Clear();
			content.Headers.Add("Content-Type", "text/plain");
			// The path is escaped so its separators survive in the query string.
			var address = HttpAddress + "/lua/afap?filePath=" + Uri.EscapeDataString(filePath);
			try
			{
				client.PostAsync(address, content);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		#endregion Stat Management Methods
		#endregion Attributes

		#region Match Logic
		protected override void CreateField(DB.Stadium.ID stadiumToLoad, FieldDataState fieldDataState = null)
		{
			((RoundFlowSimulationView)MbGame.Instance.SimulationView).stateMachine = m_stateMachine;
			DebugCheckForStadiumOverride(stadiumToLoad);
			ActiveFieldController.CreateField(stadiumToLoad, fieldDataState);


			// For the server side, the MatchSituation properties that has the characters needs to be set during runtime 
			// ( "*" means the ball is on the mound, on the ground, in the outfield and speedrun)

			// - the current_pitch is always set since it is set when the match state is zero-ed out or whatever, somewhere in FromSnapshot
			// - the hidden_fielders character is no longer set, the current_runners are always populated
			// - opposing team once they agree on it
			// current batter needs home team/away team to be set, which they are
		}


		protected void GivePerksToAiProfile(BBRPlayerProfileData aiProfile, DB.Leagues league)
		{
		}

		/// <summary>
		/// create a random optimal team of rising stars
		/// </summary>
		/// <param name="aiProfile"></param>
		protected void GiveRisingStarsToAiProfile(BBRPlayerProfileData aiProfile)
		{
		}

		protected void LevelUpAiProfile(int starsToLevelUp, int aiTeamSeed, int targetTeamRating, BBRPlayerProfileData aiProfile)
        {
		}
		#endregion

		#region GameState Transition Callbacks
		#region Message Handlers
		
		
		protected void OnDatabaseMofified(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
		{
			// The cast throws if args is not PlayerDatabaseEventArgs.
			var databaseArgs = (PlayerDatabaseEventArgs)args;
			Debug.Log("Modified db");
		}
		#endregion

		#endregion
		#endregion

		#region Event Handlers
		private void OnSimEvent(GameEvent gameEvent, GameEventArgs args, string targetPlayerId)
		{
			SendOnlineSimGameEventMessage message = new SendOnlineSimGameEventMessage();
			// The target id travels inside the message. The message itself is broadcast.
			message.playerId = targetPlayerId;
			message.gameEvent = gameEvent;
			message.gameEventArgs = args;
			m_messageHandler.Broadcast(message);
		}

		/// <summary>
		/// Sends one message per ended timer, carrying its stamp, owner, tag and completion state.
		/// </summary>
		private void OnServerTimereComplete(SystemTimer timer)
		{
			SendOnlineSimTimersMessage message = new SendOnlineSimTimersMessage();
			message.timeStamp = timer.timerStamp;
			message.playerId = timer.playerId;
			message.tag = timer.tag;
			message.timerComplete = timer.TimerEnter;
			m_messageHandler.Broadcast(message);
		}

		
		private void OnSimDebugEvent(GameEvent gameEvent, GameEventArgs args, string targetPlayerId)
		{
			SendOnlineSimGameEventMessage message = new SendOnlineSimGameEventMessage();
			message.playerId = targetPlayerId;
			message.gameEvent = gameEvent;
			message.gameEventArgs = args;
			m_messageHandler.Broadcast(message);
		}
		#endregion

		/// <summary>
		/// EVERYTHING above now runs on the main thread
		/// no more arbitrary split between main and non main thread that we had to constantly play catch with
		/// </summary>
		private void RunNewTask(Action action)
        {
			action();
		}

		/// <summary>
		/// This is the actual game logic, its what is looped online
		/// Everything that isnt done expliictly when the BatterReady message is sent to the server
		/// and then sent to this function and then everything runs... battle loop, protocol, results, significance
		/// </summary>
		private void OnSimMatchFinishedEvent(BaseballEventArgs.GameResultArgs gameResultArgs)
		{
			RunNewTask(() =>
			{
				// The result is logged only when this is not a split match server and the enqueuer
				// is on.
				if (IsSplitMatchServer() == false && EnableModeEnqueuer == true)
				{
					new LogEntry("GameResult", DebugLogHelper.Matchup, this.GetType())
						.AdditionalData("IsVsAi", IsNonServerAiTeamPlayId(m_awayProfile.playerId) || IsNonServerAiTeamPlayId(m_homeProfile.playerId))
						.AdditionalData("Result", gameResultArgs.gameResult.ToString())
						.Send();
				}

				BBRPlayerProfileData homeTeamProfile;
				BBRPlayerProfileData awayTeamProfile;

				// Only AWAY_WIN or HOME_WIN may reach here; any other result throws below.
				if (gameResultArgs.gameResult == BaseballEventArgs.GameResultArgs.GameResult.AWAY_WIN)
				{
					// Normal case
					if (HomeProfile.playerId != null
					    && AwayProfile.playerId != null) {
						// With both ids present, fresh profiles are read from server data instead
						// of the cached ones.
						homeTeamProfile = ServerPlayerProfileData
							.GetProfileFromPlayerId(HomeProfile.playerId);
						awayTeamProfile = ServerPlayerProfileData
							.GetProfileFromPlayerId(AwayProfile.playerId);
					} else {
						DebugWindowLogger.Instance.Log("StadiumBugTracking", "Player ids were null probably ghosting - SPlease write 128x220x1 ER");

						// Ai vs AI or other weirdness
						homeTeamProfile = HomeProfile;
						awayTeamProfile = AwayProfile;

						OnAwayTeamScored();
					}
				}
				else if (gameResultArgs.gameResult == BaseballEventArgs.GameResultArgs.GameResult.HOME_WIN)
				{
					// Normal case
					if (HomeProfile.playerId != null
					    && AwayProfile.playerId != null) {
						homeTeamProfile = ServerPlayerProfileData
							.GetProfileFromPlayerId(HomeProfile.playerId);
						awayTeamProfile = ServerPlayerProfileData
							.GetProfileFromPlayerId(AwayProfile.playerId);						
					} else {
						DebugWindowLogger.Instance.Log("StadiumBugTracking", "Player ids were null probably ghosting - SPlease write 128x220x1 ER");

						// Ai vs AI or other weirdness
						homeTeamProfile = HomeProfile;
						awayTeamProfile = AwayProfile;

						OnHomeTeamScored();
					}
					
				}
				else
				{
					throw new UnityException("Should have a game winner to be here");
				}

				DB.MatchConnectionType matchType;
				if (ModeEnqueuerBox != null)
				{
					matchType = ModeEnqueuerBox.CurrentModesEnqueuer.MatchConnectionType;
				}
				else
				{
					// This will ensure that (0, 0) is rewarded
					matchType = DB.MatchConnectionType.Friendly;
				}

				// Early wins report NFS in place of the computed evaluation.
				if (gameResultArgs.IsEarlyWin == false)
				{
					stadium.environment_state.OnBenchmarkBattleFinished(m_match.CurrentMatchSituation,
						m_match.advancedPlayDelta.SimulateceAttemptsSinceLastResult, gameResultArgs,
						gameEvaluation, matchType);
				}
				else
				{
					stadium.environment_state.OnBenchmarkBattleFinished(m_match.CurrentMatchSituation,
						m_match.advancedPlayDelta.SimulateceAttemptsSinceLastResult, gameResultArgs,
						BaseballEventArgs.GameEvaluation.NFS, matchType);
				}

				UnityEngine.Profiling.Profiler.BeginSample("World.Instance.Update");
				// A zero-delta world update processes the result within this same call.
				World.Instance.Update(0);
				UnityEngine.Profiling.Profiler.EndSample();
			});
		}

        #endregion
    }
}
