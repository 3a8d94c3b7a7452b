/*
 * Holds the state of a match in progress: which team bats and which fields, the round and inning,
 * the outs, strikes and ball calls, which bases runners are stealing, why outs were made and the
 * recent pitch types. The copy constructor snapshots another state, so the copy can change without
 * touching its source.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
/////////////////////////////////////////////// // moved from SimObject.cs: the match state the batting HUD and the game bridge name
[Serializable]
public partial class MatchDataState
{
    /// <summary>
    /// Steal flags, one for each of first, second and third base; as a struct it is copied whole on
    /// assignment.
    /// </summary>
    public struct StealBaseState
    {
        public bool first;
        public bool second;
        public bool third;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(PlateId plateId, bool value)
        {
        }

        public bool AreRunnersStealing
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public int StealingCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }
    } // struct StealBaseState

    // ============================
    // MEMBERS

    public SharedObjectId offensiveTeam = SharedObjectId.None;
    public SharedObjectId defensiveTeam = SharedObjectId.None;

    public SharedObjectId teamConceeded = SharedObjectId.None;

    public int roundNumber = 0;
    /// <summary>
    /// A new state starts at inning 1 with maxInning 9, while roundNumber starts at 0.
    /// </summary>
    public int inning = 1;
    public int maxInning = 9;

    public int outs = 0;


    public int strikes = 0;
    public int pitcherStaminaBoosterStrikes = 0;
    public int ballCalls = 0;

    // ============================

    public StealBaseState stealBases = new StealBaseState();

    public List<OutReason> outReasons = new List<OutReason>();

    public List<DB.PitchTypes> lastPitches = new List<DB.PitchTypes>();

    // ============================
    // CONSTRUCTOR(S)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MatchDataState()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MatchDataState( MatchDataState stateToClone )
    {
        this.offensiveTeam = stateToClone.offensiveTeam;
        this.defensiveTeam = stateToClone.defensiveTeam;
        this.teamConceeded = stateToClone.teamConceeded;
        this.roundNumber = stateToClone.roundNumber;
        this.inning = stateToClone.inning;
        this.maxInning = stateToClone.maxInning;
        this.outs = stateToClone.outs;
        this.strikes = stateToClone.strikes;
        this.pitcherStaminaBoosterStrikes = stateToClone.pitcherStaminaBoosterStrikes;
        this.ballCalls = stateToClone.ballCalls;

        // Assigning the struct copies its three flags. ToList gives the clone lists of its own, so
        // adding to the clone's outReasons or lastPitches leaves the source's lists unchanged.
        this.stealBases = stateToClone.stealBases;
        this.outReasons = stateToClone.outReasons.ToList();
        this.lastPitches = stateToClone.lastPitches.ToList();
    }
} // class MatchDataState
}//Game
