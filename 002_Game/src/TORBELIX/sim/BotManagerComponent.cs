using Game.Components;
using System.Collections.Generic;
using System.Linq;
using DBGame;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Engine.Math;
using Game;
using Game.Components.Sim;

namespace TORBELIX.sim
{
	public class BotManagerComponent : Ixtarex.Engine.Component
  	{
		/// <summary>
		/// Seconds between balancing passes in OnConstantUpdate.
		/// </summary>
		public float BotBalancingDelay { get; set; } = 5.0f;

		private int numSecondsBeginnerGrace = 0;
		private bool haveModifiedBotsForBeginnerStatus = false;
		private bool gracePeriodHasExpired = false;

		private List<BotPlayerController> bots = null!;
		private DBGame.Database db = null!;
		private float balancingDelay = 0.0f;

		private bool usingLobby;
		public bool UsingLobby
		{
			get
			{
				return this.usingLobby;
			}
			set
			{
				this.usingLobby = value;
				// Changing the lobby mode recomputes bounds and resets planner state for every
				// tracked bot, since the bounds depend on this flag.
				foreach (BotPlayerController bot in this.bots)
				{
					// Setup the map's bounds. Need to do this before any of the bots pick an initial position
					bot.SetupMapBounds(this.usingLobby);
					bot.ResetInitialActionPlannerState();
				}
			}
		}

        public override void OnConstantUpdate()
		{
			base.OnConstantUpdate();
			balancingDelay -= this.World.ConstantDeltaTime.Seconds;
			// Balancing runs only every BotBalancingDelay seconds of constant time, not every
			// tick; the delay is reset even when the session has not started.
			if (balancingDelay < 0)
			{
				// Check for beginner status

				GameplaySessionComponent sessionComponent = this.GameObject.GetComponent<GameplaySessionComponent>();
				if (sessionComponent != null)
				{
					if (sessionComponent.GamePhase == GameplaySessionComponent.GameSessionPhase.Started)
					{
						PlayerManagerComponent playerManager = this.GameObject.GetComponent<PlayerManagerComponent>();

						// Beginner types are applied once, on the first balancing pass after the
						// session starts, not when each bot joins.
						if (!haveModifiedBotsForBeginnerStatus)
						{
							// set all bots to be beginners
							haveModifiedBotsForBeginnerStatus = true;
							SetAllBotsToBeginnerType();
						}


						// Runs on the same pass that set the beginner type, so with a timer
						// already past the grace period the bots switch straight to normal.
						if (sessionComponent.PhaseTimer >= numSecondsBeginnerGrace) 
						{
							if (!gracePeriodHasExpired)
							{
								gracePeriodHasExpired = true;
								SetAllBotsToNormalType();
							}
						}

						// Only change bot levels after the grace period has expired
						if (playerManager != null && playerManager.HumanPlayersCount > 0 && gracePeriodHasExpired)
						{
							LevelConfigComponent levelConfig = this.World.GetGlobalComponent<Game.Components.Sim.LevelConfigComponent>();
							if (levelConfig != null)
							{
								int numLevelPlayerKillers = GetNumberBotsOfType(DBGame.AIBehaviours.TORBELIX_BEHAVIOUR_LEVEL_KILLER);
								// Hunter target is the level minimum plus the win bias; only the
								// shortfall is filled, so a surplus of hunters is never converted
								// back. Example: minimum 2, bias 1, 1 current hunter gives 2
								// replacements.
								int desiredNumLevelPlayerKillers = levelConfig.MinLevelPlayerKillers + GetPlayerWinRateBias();
								int numPlayerKillersRequired = desiredNumLevelPlayerKillers - numLevelPlayerKillers;
								for (int i = 0; i < numPlayerKillersRequired; i++)
								{
									ReplaceBotWithType(DBGame.AIBehaviours.TORBELIX_BEHAVIOUR_LEVEL_KILLER);
								}
							}
						}
					}
				}
				balancingDelay = this.BotBalancingDelay;
			}
		}
		
		protected override void OnCreate()
		{
			base.OnCreate();

			// Bot list setup
			this.bots = new List<BotPlayerController>(16);
			this.db = this.World.GetDatabaseGame();

			var botGroup = this.World.GetGroup<BotPlayerController>(ComponentGroupOptions.ExactTypeOnly);
			foreach (BotPlayerController bot in botGroup.Components)
			{
				this.OnBotAdded(bot, botGroup);
			}
			// Bots that already exist are registered by hand before subscribing, so none is missed
			// or added twice.
			botGroup.ComponentAdded += this.OnBotAdded;
			botGroup.ComponentRemoved += this.OnBotRemoved;

			balancingDelay = this.BotBalancingDelay;

			// Beginner / novice determination
			numSecondsBeginnerGrace = GetGracePeriodInSeconds();

			// With no grace period, both flags are set up front so bots are never made beginners
			// and hunter balancing can start right away.
			if (numSecondsBeginnerGrace == 0)
			{
				// Do not want grace period so bypass it
				haveModifiedBotsForBeginnerStatus = true;
				gracePeriodHasExpired = true;
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			var botGroup = this.World.GetGroup<BotPlayerController>(ComponentGroupOptions.ExactTypeOnly);
			botGroup.ComponentAdded -= this.OnBotAdded;
			botGroup.ComponentRemoved -= this.OnBotRemoved;
			// Runs the removal path for every remaining bot after unsubscribing, so BotRemoved
			// listeners see each one exactly once on teardown.
			foreach (BotPlayerController bot in botGroup.Components)
			{
				this.OnBotRemoved(bot, botGroup);
			}
		}
		/// <summary>
		/// Converts at most one living bot that is not already of the given type per call; if every
		/// bot already matches or is dead, nothing changes, so the caller's loop can end short of
		/// its target.
		/// </summary>
		void ReplaceBotWithType(DBGame.AIBehaviours type)
		{
			var botGroup = this.World.GetGroup<BotPlayerController>(ComponentGroupOptions.ExactTypeOnly);
			foreach (BotPlayerController bot in botGroup.Components)
			{
				if ((bot.botBehaviourType != type) && (bot.CurrentState != BotPlayerController.BotState.Dead))
				{
					// using replace option stops bot from being removed from list calls
					bot.ConfigureBot(type, type, false, false);
					return;
				}
			}

		}

		void SetAllBotsToBeginnerType()
		{
			var botGroup = this.World.GetGroup<BotPlayerController>(ComponentGroupOptions.ExactTypeOnly);
			foreach (BotPlayerController bot in botGroup.Components)
			{
				bot.SetToBeginnerBehaviourType();
			}
		}
		void SetAllBotsToNormalType()
		{
			var botGroup = this.World.GetGroup<BotPlayerController>(ComponentGroupOptions.ExactTypeOnly);
			foreach (BotPlayerController bot in botGroup.Components)
			{
				bot.SetToNormalBehaviourType();
			}
		}

		int GetPlayerWinRateBias()
		{
			int numHumanWins = 0;

			// Assumes the session component is present on this object; unlike OnConstantUpdate,
			// there is no null check here.
			Game.GameplaySessionComponent sessionComponent = this.GameObject.GetComponent<GameplaySessionComponent>();

			// only want to factor in local player for now..
			var localPlayerRecord = sessionComponent.LocalPlayerRecord;
			if (localPlayerRecord != null)
			{
				if (localPlayerRecord.Server.Profile.ResultHistory != null)
				{
					foreach (Game.TORBELIXPlayerProfileComponent.MatchResult result in localPlayerRecord.Server.Profile.ResultHistory)
					{
						if (result.Rank == 1)
						{
							// Local player won the match and was first place
							++numHumanWins;
						}
					}
				}
			}
			else
			{
				// no valid local player result, cannot fine-tune AI to beat player
				return 0;
			}
			

			// NOTE: 50% of overall result as percentage bias.. 
			return (int)(0.5f * numHumanWins);
		}

		// Return the number of matches that the local player has played.
		int GetMatchCount()
		{
			Game.GameplaySessionComponent sessionComponent = this.GameObject.GetComponent<GameplaySessionComponent>();

			// only want to factor in local player for now..
			var localPlayerRecord = sessionComponent.LocalPlayerRecord;
			if (localPlayerRecord != null)
			{
				if (localPlayerRecord.Server.Profile.ResultHistory != null)
				{
					int numOfMatches = 0;
					foreach (Game.TORBELIXPlayerProfileComponent.MatchResult result in localPlayerRecord.Server.Profile.ResultHistory)
					{
						++numOfMatches;
					}

					return numOfMatches;
				}
				else
				{
					return 0;
				}
			}
			return 0;
		}

		int GetGracePeriodInSeconds()
		{
			LevelConfigComponent levelConfig = this.World.GetGlobalComponent<LevelConfigComponent>();
			if (levelConfig == null)
			{
				return 0;
			}
			else
			{
				int numMatches = GetMatchCount();

				// Players past the match threshold get no grace period, which makes OnCreate skip
				// the beginner phase entirely.
				if (numMatches > levelConfig.NumMatchesToApplyGracePeriod)
				{
					return 0;
				}
				else
				{
					// override global config if method disabled
					if (levelConfig.ApplyNumMatchesMultiplier)
					{
						// Fewer past matches give a longer grace period. Example: 30 seconds,
						// threshold 4, 1 match played gives 30 * (4 - 1) = 90 seconds; at exactly
						// the threshold this yields 0.
						return levelConfig.BeginnerGracePeriodCountInSeconds * (levelConfig.NumMatchesToApplyGracePeriod - numMatches);
					}
					else
					{
						return levelConfig.BeginnerGracePeriodCountInSeconds;
					}
				}
			}
		}

		int GetNumberBotsOfType(DBGame.AIBehaviours type)
		{
			int numBots = 0;
			var botGroup = this.World.GetGroup<BotPlayerController>(ComponentGroupOptions.ExactTypeOnly);
			foreach (BotPlayerController bot in botGroup.Components)
			{
				if (bot.botBehaviourType == type)
				{
					++numBots;
				}
			}

			return numBots;
		}

		private void OnBotAdded(Ixtarex.Engine.Component component, Ixtarex.Engine.ComponentGroup group)
		{
			BotPlayerController bot = (BotPlayerController)component;
			this.bots.Add(bot);

			// NOTE: Can't access data from the level config component in the ConfigureBot because 
			// it has not had its OnCreate function called yet so I access it here instead.

			// Setup the map's bounds. Need to do this before any of the bots pick an initial position
			bot.SetupMapBounds(this.UsingLobby);

			// Tell anyone listening this bot was initialised
			this.BotAdded?.Invoke(bot);
		}

		private void OnBotRemoved(Ixtarex.Engine.Component component, Ixtarex.Engine.ComponentGroup group)
		{
			BotPlayerController bot = (BotPlayerController)component;
			this.bots.Remove(bot);

			// Tell anyone listening this bot was removed
			this.BotRemoved?.Invoke(bot);
		}

		public event BotDelegate BotAdded;
		public event BotDelegate BotRemoved;
		public delegate void BotDelegate(BotPlayerController bot);
	}
}
