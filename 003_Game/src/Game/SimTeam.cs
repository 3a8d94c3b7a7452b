/*
 * Models one team as a SimObject: it holds the athlete list, side, control type, AI level,
 * fielding strategy, aggressiveness, player profile, league and scoring state. Scores are kept as
 * a total Score plus a per-inning int array, and the methods that change them take signed ints,
 * with single-argument forms and an overload that names the inning explicitly. Athletes can be
 * supplied from card data with an AthleteConfig, from TeamSaveData, from a data state, or one at a
 * time through AddAthlete. The batting order is tracked as a current index with protected previous
 * and next indices.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
using SoaxAi;


namespace Game
{
    public class SimTeam : SimObject
    {
        // Variables
        private TeamAggressiveness m_aggressiveness;
        /// <summary>
        /// readonly fixes only the reference; created at declaration, the list is never null even
        /// though its contents change.
        /// </summary>
        private readonly List<SimAthlete> m_athletes = new List<SimAthlete>();
        private bool m_playerInputEnabled;

        // Accessors
        public Side Side
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        
        public TeamControlType ControlType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public DifficultyLevel AILevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public FieldingStrategy FieldingStrategy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        /// <summary>
        /// Carries the same TeamAggressiveness type as m_aggressiveness.
        /// </summary>
        public TeamAggressiveness TeamAggressiveness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public List<SimAthlete> Athletes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Has the same type as the optional profile argument of ApplyDataState, which defaults to
        /// null.
        /// </summary>
        public BBRPlayerProfileData PlayerProfile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public bool IsManualControlEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public RankType CurrentLeague
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public TeamDataState DataState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public Club.ID ClubId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public string PlayerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public int CurrentBattingOrderIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public int Score
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Per-inning values as an int array; Score is a separate read-only int.
        /// </summary>
        public int[] InningsScores
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public HomeOrAway HomeOrAway
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        /// <summary>
        /// OpposingTeam is another SimTeam, so two teams can refer to each other.
        /// </summary>
        public SimTeam OpposingTeam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        protected int PreviousBattingOrderIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        protected int NextBattingOrderIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        // Object Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDataState(TeamDataState dataState, BBRPlayerProfileData profile = null)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadTeamSetupFromSaveData(TeamSaveData saveData)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAthletesFromCardData(List<AthleteCardData> cardDataList, AthleteConfig athleteConfig)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAthlete(SimAthlete athlete)
        { }

        /// <summary>
        /// The parameter is named playerInfo but is a SimAthlete, matching AddAthlete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAthlete(SimAthlete playerInfo)
        { }

        /// <summary>
        /// Add a score to the current inning
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToScore(int score = 1)
        { }

        /// <summary>
        /// RemoveFromScore a score from current inning
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFromScore(int score = 1)
        { }

        /// <summary>
        /// This overload takes no inning; the one below takes the inning as its first argument.
        /// Both accept any int, so the type allows a negative score.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModifyScore(int score)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModifyScore(int inning, int score)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SwapAthletePositions(SimAthlete activeAthlete, SimAthlete subAthlete)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignCurrentRoles()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlanBattingStances()
        { }

        /// <summary>
        /// Protected, so only SimTeam and its subclasses can call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void MapAthletesToIds()
        { }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimTeam()
        { }
    }
}
