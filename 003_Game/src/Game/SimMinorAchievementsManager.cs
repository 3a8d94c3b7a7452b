/*
 * Counts per-team minor achievements in a simulated baseball game by reacting to events from the
 * EventManager singleton. Each handler picks the batting or fielding team's five-slot array
 * through m_sim and increments one slot in place, so one slot index is shared by an offensive
 * event and a defensive event. Counting happens only between ListenToGameEvents and
 * StopListeningToGameEvents. Two fields of inning state, shared by both teams, drive the
 * first-base counts in slots 3 and 4. PopulateMinorAchievementResults then copies the first three
 * slots of each team into match-result args.
 */
using Ixtarex;
using MinorAchievementNamespace;
using System.Collections.Generic;

namespace Game
{
    public class SimMinorAchievementsManager
    {
        /// <summary>
        /// Hits seen since the last inning-end reset. It is zero until a ball is hit, and
        /// OnRunnerArrivedAtBase uses that to tell a pre-hit arrival at first from a later one.
        /// </summary>
        protected int m_totalBallHitsForInning;
        /// <summary>
        /// Set when a runner reaches first before any hit this inning. It gates the slot 4 count
        /// and is cleared only by OnInningsReset.
        /// </summary>
        protected bool m_firstBaseWasReached;
        /// <summary>
        /// PopulateMinorAchievementResults reads the first three slots from each array; slots 3 and
        /// 4 hold the first-base counts.
        /// </summary>
        private int[] m_homeTeamMinorAchievements = new int[5];
        private int[] m_awayTeamMinorAchievements = new int[5];
        /// <summary>
        /// Used only to find which team is batting. The handlers read it on every event, so it must
        /// be set before events arrive.
        /// </summary>
        private ActionSim m_sim;

        public int[] HomeTeamMinorAchievements
        {
            get
            {
                return this.m_homeTeamMinorAchievements;
            }
            protected set
            {
                this.m_homeTeamMinorAchievements = value;
            }
        }

        public int[] AwayTeamMinorAchievements
        {
            get
            {
                return this.m_awayTeamMinorAchievements;
            }
            protected set
            {
                this.m_awayTeamMinorAchievements = value;
            }
        }

        /// <summary>
        /// Write-only, and the only way a subclass can swap the sim after construction.
        /// </summary>
        protected ActionSim Sim
        {
            set
            {
                this.m_sim = value;
            }
        }

        /// <summary>
        /// Returns the live array rather than a copy, so "++OffensiveTeamMinorAchievements[i]"
        /// changes the stored count. If OffensiveTeam is not the HomeTeam, the away array is used.
        /// </summary>
        protected int[] OffensiveTeamMinorAchievements
        {
            get
            {
                return this.m_sim.OffensiveTeam == this.m_sim.HomeTeam ? this.m_homeTeamMinorAchievements : this.m_awayTeamMinorAchievements;
            }
        }

        /// <summary>
        /// This is the mirror of OffensiveTeamMinorAchievements: when home bats, the away team is
        /// fielding and gets defensive counts.
        /// </summary>
        protected int[] DefensiveTeamMinorAchievements
        {
            get
            {
                return this.m_sim.OffensiveTeam == this.m_sim.HomeTeam ? this.m_awayTeamMinorAchievements : this.m_homeTeamMinorAchievements;
            }
        }

        /// <summary>
        /// The constructor does not subscribe. Nothing is counted until ListenToGameEvents is
        /// called.
        /// </summary>
        public SimMinorAchievementsManager(ActionSim sim)
        {
            this.m_sim = sim;
        }

        /// <summary>
        /// This holds nine registrations; StopListeningToGameEvents removes the same nine. An event
        /// added here needs a matching removal there.
        /// </summary>
        public void ListenToGameEvents()
        {
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_HOME_RUN, new EventManager.GameEventHandler(this.OnHomeRunEvent));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_RUN_SCORED, new EventManager.GameEventHandler(this.OnRunScoredEvent));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_NEW_PITCH, new EventManager.GameEventHandler(this.OnWalkEvent));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_BASE_STOLEN, new EventManager.GameEventHandler(this.OnBaseStolenEvent));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_END_OF_HALF_INNINGS, new EventManager.GameEventHandler(this.OnEndOfHalfInnings));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_INNINGS_RESET, new EventManager.GameEventHandler(this.OnInningsReset));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_RUNNER_ARRIVED_AT_BASE, new EventManager.GameEventHandler(this.OnRunnerArrivedAtBase));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_BALL_HIT, new EventManager.GameEventHandler(this.OnBallHit));
            EventManager.GetInstance().AddListener(ExternalEventType.BLCKE_FOUL_BALL, new EventManager.GameEventHandler(this.OnFoulBall));
        }

        public void StopListeningToGameEvents()
        {
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_HOME_RUN, new EventManager.GameEventHandler(this.OnHomeRunEvent));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_RUN_SCORED, new EventManager.GameEventHandler(this.OnRunScoredEvent));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_NEW_PITCH, new EventManager.GameEventHandler(this.OnWalkEvent));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_BASE_STOLEN, new EventManager.GameEventHandler(this.OnBaseStolenEvent));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_END_OF_HALF_INNINGS, new EventManager.GameEventHandler(this.OnEndOfHalfInnings));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_INNINGS_RESET, new EventManager.GameEventHandler(this.OnInningsReset));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_RUNNER_ARRIVED_AT_BASE, new EventManager.GameEventHandler(this.OnRunnerArrivedAtBase));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_BALL_HIT, new EventManager.GameEventHandler(this.OnBallHit));
            EventManager.GetInstance().RemoveListener(ExternalEventType.BLCKE_FOUL_BALL, new EventManager.GameEventHandler(this.OnFoulBall));
        }

        /// <summary>
        /// This replaces any existing arrays on both args. It sets one entry per type in type order,
        /// including zero counts; home counts {2, 0, 1} give three entries with 2, 0 and 1.
        /// </summary>
        public void PopulateMinorAchievementResults(BaseballEventArgs.TeamMatchResultArgs homeTeamResultArgs, BaseballEventArgs.TeamMatchResultArgs awayTeamResultArgs)
        {
            homeTeamResultArgs.minorAchievements = new int[3];
            awayTeamResultArgs.minorAchievements = new int[3];
            // Only types 0 to 2 are copied. For each type the count is wrapped in a
            // MinorAchievement, and only its numberOfTimesCompleted reaches the result array.
            for (int minorAchievementType = 0; minorAchievementType < 3; ++minorAchievementType)
            {
                MinorAchievement minorAchievement1 = new MinorAchievement()
                {
                    minorAchievementType = (MinorAchievementType)minorAchievementType,
                    numberOfTimesCompleted = this.HomeTeamMinorAchievements[minorAchievementType]
                };
                homeTeamResultArgs.minorAchievements[minorAchievementType] = minorAchievement1.numberOfTimesCompleted;
                MinorAchievement minorAchievement2 = new MinorAchievement()
                {
                    minorAchievementType = (MinorAchievementType)minorAchievementType,
                    numberOfTimesCompleted = this.AwayTeamMinorAchievements[minorAchievementType]
                };
                awayTeamResultArgs.minorAchievements[minorAchievementType] = minorAchievement2.numberOfTimesCompleted;
            }
        }

        /// <summary>
        /// Slot 0 for the batting team; the same slot counts bases stolen while that team fields.
        /// </summary>
        private void OnHomeRunEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            ++this.OffensiveTeamMinorAchievements[0];
        }

        private void OnRunScoredEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            ++this.OffensiveTeamMinorAchievements[1];
        }

        private void OnWalkEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // This handler is registered for every new pitch, so it counts only pitches whose info
            // is Walk. A cast to PitchEventArgs throws InvalidCastException if the args are of
            // another type.
            if (((SimBaseball.PitchEventArgs)args).info != SimBaseball.PitchEventArgs.Info.Walk)
                return;
            ++this.OffensiveTeamMinorAchievements[2];
        }

        /// <summary>
        /// A stolen base adds to the fielding team's slot 0, which also holds its home runs while
        /// batting.
        /// </summary>
        private void OnBaseStolenEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            ++this.DefensiveTeamMinorAchievements[0];
        }

        /// <summary>
        /// The fielding team gets slot 1 at each half-inning end, which is the same slot as its
        /// runs scored.
        /// </summary>
        private void OnEndOfHalfInnings(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            ++this.DefensiveTeamMinorAchievements[1];
        }

        private void OnInningsReset(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Inning state is reset only when the pitch info is InningEnd; other infos on this
            // event leave the hit count and the first-base flag as they are.
            if (((SimBaseball.PitchEventArgs)args).info != SimBaseball.PitchEventArgs.Info.InningEnd)
                return;
            this.m_totalBallHitsForInning = 0;
            this.m_firstBaseWasReached = false;
        }

        private void OnRunnerArrivedAtBase(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Only arrivals at FIRST_BASE count. Other bases leave both slots and the flag
            // unchanged.
            StepProcessor.ArrivedAtBaseEvent arrivedAtBaseEvent = (StepProcessor.ArrivedAtBaseEvent)((SimBaseball.SimBallEventArgs)args).data;
            if (arrivedAtBaseEvent.to.baseId != BaseballDefinitions.eBaseId.FIRST_BASE)
                return;
            // Example: a walk puts a runner on first with 0 hits, so slot 3 becomes 1 and the flag
            // is set. After a hit (count 1), a runner who reaches first without being out adds 1
            // to slot 4.
            if (this.m_totalBallHitsForInning == 0)
            {
                this.m_firstBaseWasReached = true;
                ++this.OffensiveTeamMinorAchievements[3];
            }
            else
            {
                // When the first arrival at first comes after a hit, the flag is still false, so
                // slot 4 is not counted until the next InningEnd reset. A runner whose outType is
                // not NONE is also skipped.
                if (!this.m_firstBaseWasReached || arrivedAtBaseEvent.runnerResult.outType != StepProcessor.eOutType.NONE)
                    return;
                ++this.OffensiveTeamMinorAchievements[4];
            }
        }

        private void OnBallHit(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Raised on any hit by either team. The count is not split by team.
            ++this.m_totalBallHitsForInning;
        }

        private void OnFoulBall(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // A foul ball adds to the fielding team's slot 2, which is the same slot as walks
            // drawn while that team bats.
            ++this.DefensiveTeamMinorAchievements[2];
        }
    }
}
