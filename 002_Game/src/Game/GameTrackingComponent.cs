/*
 * Collects gameplay and performance telemetry for the game. Per-match counters build up in
 * `sessionEvent` and go out as one aggregate event whenever its stage is anything but the
 * start-range value. Tutorial UI checkpoints are sent as soon as they happen. Two remote calls let
 * a client pull its tracking data from the server-side profile and later confirm it by guid.
 * `OnStart` wires the network, file and scene handlers once, and `OnDestroy` writes a last stats
 * line and detaches them. Each update samples FPS on the client or player movement on the server,
 * and once per interval `DoPerformanceChecks` gathers memory, object, CPU, bandwidth and disk
 * stats and logs them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Diagnostics;
using static Ixtarex.Engine.Connection;
using Ixtarex.Sequences;
using Ixtarex.Aspects;
using Ixtarex.Collections;
using System.Linq;
using Ixtarex.Casper;
using System.Collections.Concurrent;
using System.Threading;
using SharedComponents.UserInterface.Diagnostics.Stats;
using SharedComponents.UserInterface.Diagnostics.Watermark;
using System.Threading.Tasks;

namespace Game
{
	[Scriptable]
	[KeepInHeadlessMode(true)]
	public partial class GameTrackingComponent : TrackingComponent, IFastAccess
	{
		/// <summary>
		/// Values of `sessionEvent.tutorialStage`. Only `tutorialStarted` sends the counters below
		/// into the tutorial dictionaries; any other stage counts toward the main ones.
		/// </summary>
		private const string tutorialNotStarted = "NotStarted";
		private const string tutorialStarted = "Started";
		private const string tutorialCompleted = "Completed";

		/// <summary>
		/// A negative value turns off the periodic `WritePerfStats` in `OnUpdate`. Zero or more is
		/// the number of seconds between writes.
		/// </summary>
		private float captureRate = -1;
		private float timeSinceLastCapture = 0;
		private bool captureTransitions = false;
		private bool writeToConsole = false;
		private bool saveJson = true;

		/// <summary>
		/// Per-interval byte totals. Event handlers add to them and `DoPerformanceChecks` sets them
		/// back to 0 after turning them into rates.
		/// </summary>
		private int dataReceived = 0;
		private int dataSent = 0;
		private long diskRead = 0;
		private long diskWrote = 0;
		/// <summary>
		/// Makes `OnStart` run `OnceOnStart` only once, so handlers are not subscribed twice if the
		/// component starts again.
		/// </summary>
		private bool alreadySetup;
		private int maxJsonObjects = 100;
		private const int BytesInMB = 1048576;
		/// <summary>
		/// Seconds of accumulated frame time between calls to `DoPerformanceChecks`.
		/// </summary>
		private float performanceCheckInterval = 1.0f;
		private float elapsedTimeSinceLastPerformanceSample = 0;
		private DateTime lastTimeCpuWasChecked;
		/// <summary>
		/// Picks which costly stat the next check collects: 0 is memory, 1 the active object count,
		/// 2 the inactive count. It then wraps back to 0, so each of these is refreshed every third
		/// check.
		/// </summary>
		private int perfCheckSplitter = 0;
		private bool statsAreBeingWritten = false;
		private ConcurrentQueue<Tuple<uint, object>> workQueue = new ConcurrentQueue<Tuple<uint, object>>();
		private AutoResetEvent postSignal;
		private bool asyncPostingEnabled = true;
		private Task postToTrackingManagerJob;

		private const float movementTrackingCheckRate = 5.0f;
		private float timeSinceLastMovementCheck;
		private int playerMovementCheckIndex = 0;

		public int defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented = -1;

		static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

		private string serverClientId;



		/// <summary>
		/// Flushes any unsent aggregate from the previous session before replacing `sessionEvent`,
		/// so earlier counters are sent rather than lost. Then stamps the new session with the
		/// authenticated FedId.
		/// </summary>
		public void InitAggregateTrackingSession()
		{
			EnsureAggregateEventWasSent();
			sessionEvent = new TrackedSession();
			sessionEvent.fedId = (string)World.GetAuthentication().FedId;
		}

		/// <summary>
		/// Sends only when the stage differs from the start-range value, then resets it to that
		/// value, so calling twice sends once. Example: `TrackAggregateBattleEnded` sends and
		/// resets, and a later `InitAggregateTrackingSession` finds the start range and sends
		/// nothing.
		/// </summary>
		public void EnsureAggregateEventWasSent()
		{
			if (sessionEvent.stage != AggregateTrackingEvents.AGGREGATE_START_RANGE)
			{
				var evt = sessionEvent.BuildAggregateTrackingEvent();
				SendAggregateEvent(evt);
				sessionEvent.stage = AggregateTrackingEvents.AGGREGATE_START_RANGE;
			}
		}

		/// <summary>
		/// Moving the stage off the start range means the next `EnsureAggregateEventWasSent` will
		/// send this session.
		/// </summary>
		public void TrackAggregateBattleStarted(object data)
		{
			sessionEvent.stage = AggregateTrackingEvents.AGGREGATE_SESSION_STARTED;
			sessionEvent.sessionStart = DateTime.UtcNow;
			sessionEvent.characterDescription = data;
		}

		/// <summary>
		/// Stores the result and sends right away, which leaves the stage at the start range for
		/// the next match.
		/// </summary>
		public void TrackAggregateBattleEnded(int rank, int kills)
		{
			sessionEvent.stage = AggregateTrackingEvents.AGGREGATE_SESSION_ENDED;
			sessionEvent.rank = rank;
			sessionEvent.kills = kills;
			sessionEvent.sessionEnd = DateTime.UtcNow;
			EnsureAggregateEventWasSent();
		}

		/// <summary>
		/// Only changes the stage. The event goes out on the next `EnsureAggregateEventWasSent`.
		/// </summary>
		public void TrackAggregatePlayerDeath()
		{
			sessionEvent.stage = AggregateTrackingEvents.AGGREGATE_SESSION_PLAYER_DEAD;
		}

		public void TrackAggregateScoreKill(string killedByID, string weapon)
		{
			// `TryGetValue` leaves `value` at 0 for an unseen key, so the first kill with a weapon
			// stores 1 and the third stores 3.
			uint value = 0;
			sessionEvent.weaponUsed.TryGetValue(weapon, out value);
			sessionEvent.weaponUsed[weapon] = value + 1;
		}

		public void TrackAggregatePlayerSpawned(string spawnLocation)
		{
			sessionEvent.spawnLocation = spawnLocation;
		}

		public void TrackAggregatePlayerGotKilled(string deathLocation)
		{
			sessionEvent.deathLocation = deathLocation;
		}

		/// <summary>
		/// The same tally pattern as weapons. The target dictionary is chosen by whether the
		/// tutorial stage is exactly Started at the moment of the pickup.
		/// </summary>
		public void TrackAggregatePickedItem(string item)
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				uint value = 0;
				sessionEvent.tutorialItemPicked.TryGetValue(item, out value);
				sessionEvent.tutorialItemPicked[item] = value + 1;
			}
			else
			{
				uint value = 0;
				sessionEvent.itemPicked.TryGetValue(item, out value);
				sessionEvent.itemPicked[item] = value + 1;
			}
		}

		public void TrackAggregateChestOpen(string chestType)
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				uint value = 0;
				sessionEvent.tutorialChestOpened.TryGetValue(chestType, out value);
				sessionEvent.tutorialChestOpened[chestType] = value + 1;
			}
			else
			{
				uint value = 0;
				sessionEvent.chestOpened.TryGetValue(chestType, out value);
				sessionEvent.chestOpened[chestType] = value + 1;
			}
		}

		public void TrackAggregateJumpPadUsed()
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				sessionEvent.tutorialJumpPadUsed++;
			}
			else
			{
				sessionEvent.jumpPadUsed++;
			}
		}

		public void TrackAggregateJumpLadderUsed()
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				sessionEvent.tutorialJumpLadderUsed++;
			}
			else
			{
				sessionEvent.jumpLadderUsed++;
			}
		}

		public void TrackAggregateZipLineUsed()
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				sessionEvent.tutorialZipLineUsed++;
			}
			else
			{
				sessionEvent.zipLineUsed++;
			}
		}

		public void TrackAggregateAbilityUsed(string ability)
		{
			uint value = 0;
			sessionEvent.abilityUsed.TryGetValue(ability, out value);
			sessionEvent.abilityUsed[ability] = value + 1;
		}

		public void TrackAggregateOrbCollected(string orbType)
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				uint value = 0;
				sessionEvent.tutorialOrbCollected.TryGetValue(orbType, out value);
				sessionEvent.tutorialOrbCollected[orbType] = value + 1;
			}
			else
			{
				uint value = 0;
				sessionEvent.orbCollected.TryGetValue(orbType, out value);
				sessionEvent.orbCollected[orbType] = value + 1;
			}
		}

		/// <summary>
		/// Outside the tutorial, tiles are counted only once `spawnLocation` differs from
		/// `String.Empty`, for example after `TrackAggregatePlayerSpawned`. Tiles entered before
		/// that are not recorded anywhere.
		/// </summary>
		public void TrackAggregateTileEntered(string tile)
		{
			if (sessionEvent.tutorialStage == tutorialStarted)
			{
				uint value = 0;
				sessionEvent.tutorialTileVisited.TryGetValue(tile, out value);
				sessionEvent.tutorialTileVisited[tile] = value + 1;
			}
			else if (sessionEvent.spawnLocation != String.Empty)
			{
				uint value = 0;
				sessionEvent.tileVisited.TryGetValue(tile, out value);
				sessionEvent.tileVisited[tile] = value + 1;
			}

		}

		public void TrackAggregateTutorialStarted()
		{
			sessionEvent.tutorialStage = tutorialStarted;
		}

		public void TrackAggregateTutorialCompleted()
		{
			sessionEvent.tutorialStage = tutorialCompleted;
		}

		public void DisclaimerAgreed()
		{
			TrackAggregateUICheckpoint("DisclaimerAgreed"); //1
		}

		public void FirstRewardReceived()
		{
			TrackAggregateUICheckpoint("FirstRewardReceived"); //2
		}

		public void StarterChestReceived()
		{
			TrackAggregateUICheckpoint("StarterChestReceived"); //3
		}

		public void StarterChestOpened()
		{
			TrackAggregateUICheckpoint("StarterChestOpened"); //4
		}

		public void StarterChestStarted()
		{
			TrackAggregateUICheckpoint("StarterChestStarted"); //5
		}

		public void SecondRewardReceived()
		{
			TrackAggregateUICheckpoint("SecondRewardReceived"); //6
		}

		public void TutorialFinished()
		{
			TrackAggregateUICheckpoint("TutorialFinished"); //7
		}

		public void WeaponGiftReceived()
		{
			TrackAggregateUICheckpoint("WeaponGiftReceived"); //8
		}

		public void GearInspected()
		{
			TrackAggregateUICheckpoint("GearInspected"); //9
		}

		public void CharacterInspected()
		{
			TrackAggregateUICheckpoint("CharacterInspected"); //10
		}

		public void GearIndicated()
		{
			TrackAggregateUICheckpoint("GearIndicated"); //11
		}

		public void CharacterIndicated()
		{
			TrackAggregateUICheckpoint("CharacterIndicated"); //12
		}

		public void DailyLoginShown()
		{
			TrackAggregateUICheckpoint("DailyLoginShown"); //13
		}

		public void WeaponEventShown()
		{
			TrackAggregateUICheckpoint("WeaponEventShown"); //14
		}

		public void DayOneRewardReceived()
		{
			TrackAggregateUICheckpoint("DayOneRewardReceived"); //15
		}

		public void WeaponEventStarted()
		{
			TrackAggregateUICheckpoint("WeaponEventStarted"); //16
		}

		public void FinishedFirstBattle()
		{
			TrackAggregateUICheckpoint("FinishedFirstBattle"); //17
		}

		public void FinishedSecondBattle()
		{
			TrackAggregateUICheckpoint("FinishedSecondBattle"); //18
		}

		public void CharacterCreated()
		{
			TrackAggregateUICheckpoint("CharacterCreated"); //19
		}

		public void SurveyShown()
		{
			TrackAggregateUICheckpoint("SurveyShown"); //20
		}

		public void SurveyAccepted()
		{
			TrackAggregateUICheckpoint("SurveyAccepted"); //21
		}

		/// <summary>
		/// Builds a `tutorialUITracking` event carrying the checkpoint name under
		/// `tutorialCheckpoint` and sends it at once. It does not touch or wait on `sessionEvent`.
		/// </summary>
		private void TrackAggregateUICheckpoint(string checkpoint)
		{
			var eventData = new Dictionary<string, object>();
			eventData.Add("tutorialCheckpoint", checkpoint);
			var evt = new GenericTrackingEvent("tutorialUITracking", eventData);
			SendAggregateEvent(evt);
		}

		private void SendAggregateEvent(GenericTrackingEvent evt)
		{
			GenericTrackingProvider.TrackEvent(evt);
		}
		#region Event Helpers
		/// <summary>
		/// Produces `Id:Revision:SemName`, or an empty string for a null event.
		/// </summary>
		public static string GetTleInfo(TimeLimitedEvent e)
		{
			return e != null ? string.Concat(e.Id, ":", e.Revision, ":", e.SemName) : string.Empty;
		}
		#endregion

		/// <summary>
		/// When `ShouldInvoke` is true, forwards the request and returns the remote reply.
		/// Otherwise it hands the caller's current `TrackingData`, swaps in an empty one, and parks
		/// the handed-out object in `TrackingDataPending` until `NotifyTracked` confirms its
		/// `Guid`. Returns null when `source` has no profile.
		/// </summary>
		[Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
		public async Task<TrackingData> TrackingDataRequest(System.Threading.CancellationToken ct, RemoteSource source = null)
		{
			var remote = this.RemoteRequest("TrackingDataRequest");
			if (remote.ShouldInvoke)
			{
				return (TrackingData)await (Task<object>)remote.InvokeAsync(ct);
			}

			var clientProfile = World.GetProfileComponent(source);
			if (clientProfile != null)
			{
				var data = clientProfile.TrackingData;

				clientProfile.TrackingData = new TrackingData();
				clientProfile.TrackingDataPending.Add(data);
				clientProfile.HasTrackingData = false;

				return data;
			}
			return null;
		}

		/// <summary>
		/// On the server, drops the first pending entry whose `Guid` matches. An unknown guid or a
		/// missing profile leaves the pending list unchanged.
		/// </summary>
		[Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, true)]
		public void NotifyTracked(string guid, RemoteSource source = null)
		{
			var remote = this.RemoteCall(true, "NotifyTracked");
			if (remote.ShouldInvoke)
			{
				remote.Invoke(guid);
			}
			else if (World.IsServer())
			{
				var clientProfile = World.GetProfileComponent(source);
				if (clientProfile != null)
				{
					var item = clientProfile.TrackingDataPending.FirstOrDefault(x => x.Guid == guid);
					if (item != null)
					{
						clientProfile.TrackingDataPending.Remove(item);
					}
				}
			}
		}

		public void OnEnterSection(string section)
		{

		}

		/// <summary>
		/// Returns true when the item's `Guid` is not in the list. A null item looks up null
		/// instead of throwing.
		/// </summary>
		private bool IsNotTracked(List<string> lastTrackedItems, RewardItem item)
		{
			var isTracked = lastTrackedItems.Contains(item?.Guid);
			if (isTracked)
			{
				return false;
			}
			else
				return true;
		}

		private bool IsNewProfile(PlayerProfileComponent profile)
		{
			return !profile.IsFirstLaunchTracked;
		}

		/// <summary>
		/// Returns false as soon as any item's `Guid` is already in the list. A null or empty
		/// `items`, or no match at all, returns true.
		/// </summary>
		private bool IsNotTracked(List<string> lastTrackedItems, List<RewardItem> items)
		{
			var hasNewItems = items != null && items.Any(x => lastTrackedItems.Contains(x.Guid));
			if (hasNewItems)
			{
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Uses the caller's `count` instead of enumerating. An offset at or past `count` returns 0
		/// without touching `elements`; for example, count 2 and offset 2 gives 0.
		/// </summary>
		private int GetQuantityAt(int offset, IEnumerable<RewardItem> elements, int count)
		{
			return count > offset ? elements.ElementAt(offset).Quantity : 0;
		}

		private void NativeOnMenuShown(Dictionary<string, object> menu)
		{
			object name = null;
			menu?.TryGetValue("menu", out name);
		}

		private void NativeOnPopupShown(Dictionary<string, object> popup)
		{
			object name = null;
			popup?.TryGetValue("name", out name);

			var popupName = name as string;
		}

		public static void StartCrashlytics()
		{
			if (!Version.IsDevBuild)
			{
				Crashlytics.Instance.Start();
			}
		}

		/// <summary>
		/// Adds the received byte count to `dataReceived`, which `DoPerformanceChecks` turns into
		/// Bytes/s.
		/// </summary>
		private void SynchronizationDataReceived(object sender, Ixtarex.Engine.Connection.DataReceivedEventArgs args)
		{
			this.dataReceived += args.Data.Count;
		}


		/// <summary>
		/// `AlwaysOnStart` runs on every start while `Enabled`; the one-time setup runs only on the
		/// first enabled start.
		/// </summary>
		public override void OnStart()
		{
			base.OnStart();
			if (Enabled)
			{
				AlwaysOnStart();

				if (!alreadySetup)
				{
					OnceOnStart();

					alreadySetup = true;
				}
			}
		}

		protected void OnceOnStart()
		{
			World.AddHandler(WritePerformanceJsonEvent, OnWritePerfJson);

			// Clients listen on the client connection and also track scene loads and profile
			// saves. Servers listen on the server connection, and some also start the transaction
			// server.
			if (!World.IsServer())
			{
				World.LoadingScene += World_LoadingScene;
				World.GetClient().DataReceived += SynchronizationDataReceived;
				World.AddHandler(PlayerProfileComponent.OnProfileSaveCompleted, OnProfileSaved);
			}
			else
			{
				World.GetServer().DataReceived += SynchronizationDataReceived;

				if (World.GetServer().IsTS())
				{
					StartTransactionServer();
				}
			}

			World.GetSynchronization().DataSent += GameTrackingComponent_DataSent;

			GameApplication.Instance.GetSystem<FileSystemManager>().FileOpened += GameTrackingComponent_FileOpened;
			
			// Baseline for the CPU figure, so the first sample measures from this point instead of
			// from process start.
			lastTotalProcessorTime = System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime;
			lastTimeCpuWasChecked = DateTime.UtcNow;

			World.LoadedScene += World_LoadedScenePerfWrite;
			WatermarkLogger.Instance.Log("Revision: " + Version.Revision + "  Build: " + Version.Build + "  Branch: " + Version.Branch + "  Engine: " + Version.Engine);
			StartWorkerThread();

			if (EnableCrashlytics) {
				StartCrashlytics();
			}

			// Covers an authentication that is already valid when setup runs, in addition to the
			// `OpenSessionSucceded` subscription made in `OnCreate`.
			var auth = World?.GetAuthentication();
			if(auth != null && auth.FedId.IsValid) {
				AuthenticationSucceded(auth, auth.Session);
			}
		}

		protected override void OnCreate()
		{
			base.OnCreate();

			var auth = World?.GetAuthentication();
			if (auth != null)
			{
				auth.OpenSessionSucceded += AuthenticationSucceded;
			}
		}

		/// <summary>
		/// The final stats line is written before the handlers and worker thread that feed it are
		/// removed.
		/// </summary>
		protected override void OnDestroy()
		{
			WritePerfStats("Closed application");

			World.RemoveHandler(WritePerformanceJsonEvent, OnWritePerfJson);

			if (!World.IsServer())
			{
				World.LoadingScene -= World_LoadingScene;
				World.GetClient().DataReceived -= SynchronizationDataReceived;
			}
			else
			{
				World.GetServer().DataReceived -= SynchronizationDataReceived;
				// Mirrors the server branch of `OnceOnStart`, except that servers where `IsTS` is
				// false also remove the round-results handler.
				if (World.GetServer().IsTS())
				{
					StopTransactionServer();
				}
				else
				{
					World.RemoveHandler(RoundResultsEvent, OnRoundResults);
				}
			}

			World.GetSynchronization().DataSent -= GameTrackingComponent_DataSent;

			GameApplication.Instance.GetSystem<FileSystemManager>().FileOpened -= GameTrackingComponent_FileOpened;

			World.LoadedScene -= World_LoadedScenePerfWrite;
			EndWorkerThread();

			var auth = World?.GetAuthentication();
			if (auth != null)
			{
				auth.OpenSessionSucceded -= AuthenticationSucceded;
			}
			
			base.OnDestroy();
		}

		/// <summary>
		/// Does nothing on a server. On a client it tags the tracking provider and the stats log
		/// with the FedId credential, but only when that FedId is valid.
		/// </summary>
		private void AuthenticationSucceded(Ixtarex.Engine.AuthenticationComponent sender, Ixtarex.OnlinePlatform.Session session)
		{
			if (World?.IsServer == true)
			{
				return;
			}

			if (sender.FedId.IsValid)
			{
				GenericTrackingProvider.SetUserId(sender.FedId.FormattedCredential);
				Stats.Instance.Log(sender.FedId.FormattedCredential, "fed_id");
			}
		}

		private void GameSessionStarted()
		{
		}

		private void GameSessionEnded()
		{
			WritePerfStats("Round Ended");
		}

		public override void OnUpdate()
		{
			if (!World.IsServer())
			{
				AddPerfStatToDict("FPS", World.RenderStats.FPS);
			}
			else
			{
				CheckPlayerMovement();
			}

			// Checks run when accumulated time reaches the interval, and `DoPerformanceChecks`
			// resets the accumulator. A frame rate above one frame per second therefore gives at
			// most one check per second.
			elapsedTimeSinceLastPerformanceSample += World.DeltaTime.Seconds;
			if (elapsedTimeSinceLastPerformanceSample >= performanceCheckInterval)
			{
				DoPerformanceChecks();
			}

			if (captureRate >= 0)
			{
				timeSinceLastCapture += World.DeltaTime.Seconds;
				if (timeSinceLastCapture >= captureRate)
				{
					// Subtracting instead of zeroing carries leftover time forward. For example,
					// with a rate of 2 and 2.3 s accumulated, 0.3 s is kept toward the next write.
					timeSinceLastCapture -= captureRate;
					WritePerfStats();
				}
			}
		}

		/// <summary>
		/// Passing true sets the splitter to 3, so every rotating stat is collected in one call,
		/// and the splitter then returns to 0.
		/// </summary>
		private void DoPerformanceChecks(bool dontSplitPerformance = false)
		{
			if (dontSplitPerformance)
			{
				perfCheckSplitter = 3; //does all perf checks this frame
			}
			switch (perfCheckSplitter)
			{
				case 0:
					AddPerfStatToDict("Memory", GC.GetTotalMemory(false) / BytesInMB, "mb"); //1048576 = 1024 * 1024 also known as bytes in a mb
					break;
				case 1:
					AddPerfStatToDict("Active Game Objects", World.Root.AllActiveComponents.Count());
					break;
				case 2:
					// Case 1 ran on the previous check, so the active count is already in the
					// dictionary. The inactive count is all components minus that most recent
					// active count.
					AddPerfStatToDict("Inactive Game Objects", World.Root.AllComponents.Count() - perfStatsDict["Active Game Objects"].recent);
					// Set to -1 so the shared increment below brings the cycle back to 0.
					perfCheckSplitter = -1;
					break;
				case 3: //does all perf checks this frame
					AddPerfStatToDict("Memory", GC.GetTotalMemory(false) / BytesInMB, "mb"); //1048576 = 1024 * 1024 also known as bytes in a mb
					AddPerfStatToDict("Active Game Objects", World.Root.AllActiveComponents.Count());
					AddPerfStatToDict("Inactive Game Objects", World.Root.AllComponents.Count() - perfStatsDict["Active Game Objects"].recent);
					perfCheckSplitter = -1;
					break;
			}
			perfCheckSplitter++;

			using (var currentProcess = Process.GetCurrentProcess())
			{
				// CPU share equals processor time used since the last check divided by (core count
				// × wall time elapsed). Example: 0.5 s of CPU over 1 s on 4 cores gives 0.5 / 4 =
				// 0.125, logged as 12.5%.
				var cpuTime = (currentProcess.TotalProcessorTime - lastTotalProcessorTime).Ticks / ((double)Environment.ProcessorCount * (DateTime.UtcNow.Subtract(lastTimeCpuWasChecked).Ticks));
				lastTotalProcessorTime = currentProcess.TotalProcessorTime;
				lastTimeCpuWasChecked = DateTime.UtcNow;

				AddPerfStatToDict("CPU", (float)cpuTime * 100f, "%");
			}

			if (!World.IsServer())
			{
				AddPerfStatToDict("TextureMemory", MemoryMonitor.GetTextureVRAM() / BytesInMB, "mb");
				AddPerfStatToDict("VramBuffer", MemoryMonitor.GetBufferVRAM() / BytesInMB, "mb");

				AddPerfStatToDict("Triangles", World.RenderStats.Triangles);
				AddPerfStatToDict("DrawCalls", World.RenderStats.DrawCalls);
			}

			// Skips the rate stats when no time has elapsed, which avoids dividing by zero.
			if(elapsedTimeSinceLastPerformanceSample > 0)
			{
				AddPerfStatToDict("Incoming Bandwidth", (float)dataReceived / elapsedTimeSinceLastPerformanceSample, "Bytes/s", true);
				AddPerfStatToDict("Outgoing Bandwidth", (float)dataSent / elapsedTimeSinceLastPerformanceSample, "Bytes/s", true);
				if (pathsWrittenTo.Count > 0)
				{
					List<string> pathsNotWritenTo = new List<string>();
					// Walks backwards so `RemoveAt(i)` does not shift entries still to be visited.
					// Every path is removed from the list. Files that exist but are still 0 bytes
					// are collected into a new list so they are checked again next time, and
					// missing files are simply dropped.
					for (int i = pathsWrittenTo.Count - 1; i >= 0; i--)
					{
						if (File.Exists(pathsWrittenTo[i]))
						{
							var fileSize = new FileInfo(pathsWrittenTo[i]).Length;
							if(fileSize == 0)
							{
								pathsNotWritenTo.Add(pathsWrittenTo[i]);
							}
							diskWrote += fileSize;
						}
						pathsWrittenTo.RemoveAt(i);
					}
					pathsWrittenTo = pathsNotWritenTo;
				}
				// Bytes per second divided by 1024 gives KB/s. For example, 2048 bytes over 0.5 s
				// gives 4096 B/s, which is 4 KB/s.
				AddPerfStatToDict("Disk Wrote", (float)diskWrote / elapsedTimeSinceLastPerformanceSample / 1024f, "KB/s", true);
				AddPerfStatToDict("Disk Read", (float)diskRead / elapsedTimeSinceLastPerformanceSample / 1024f, "KB/s", true);
			}

			// Resetting here makes the next rates cover only the next interval.
			dataReceived = 0;
			dataSent = 0;
			diskWrote = 0;
			diskRead = 0;

			// Slot 0 is reserved for the role label set below; each stat line fills slots 1 to
			// Count in dictionary order.
			var perfStats = new string[perfStatsDict.Count + 1];
			var sb = new StringBuilder();
			var statIndex = 1;

			foreach(var stat in perfStatsDict)
			{
				// Each line shows the latest value with its units, then avg, min and max rounded
				// to three places. A running total is appended only for stats that keep one.
				var valStr = stat.Key + ": " + Math.Round(stat.Value.recent, 3) + " " + stat.Value.units +  " -> avg: " + Math.Round(stat.Value.avg, 3) + " min: " + Math.Round(stat.Value.min, 3) + " max: " + Math.Round(stat.Value.max, 3);
				if (stat.Value.total != null)
				{
					valStr += " tot: " + stat.Value.total;
				}
				sb.Append(valStr);
				perfStats[statIndex] = valStr;
				statIndex++;
			}


			// Every line, the label included, is logged under a key made of a role prefix and the
			// slot index, such as `client_0` and `client_1`. That keeps each stat in a stable slot
			// from one sample to the next as long as the dictionary order stays the same.
			if (World.IsServer())
			{
				if (World.GetServer().IsGS())
				{
					perfStats[0] = "GS";
					for (var y = 0; y < perfStats.Length; y++)
					{
                        Stats.Instance.Log(perfStats[y], "gs_" + y, 0, "gs");
                    }
				}
				else
				{
					perfStats[0] = "TS";
					for (var y = 0; y < perfStats.Length; y++)
					{
                        Stats.Instance.Log(perfStats[y], "ts_" + y, 0, "ts");
					}
				}
			}
			else
			{
				perfStats[0] = "Client";
				for (var y = 0; y < perfStats.Length; y++)
				{
                    Stats.Instance.Log(perfStats[y], "client_" + y, 0, "client");
				}
			}

			// Restarts the interval, so `OnUpdate` waits a full `performanceCheckInterval` before
			// the next check.
			elapsedTimeSinceLastPerformanceSample = 0;
		}


	}
}
