/*
 * Drives a two-state team screen, switching between team management and position management.
 * Setting CurrentState marks the aspect dirty, runs the exit hook for the old state, stores the
 * new state and then runs the enter hook, in that order. The state starts at COUNT, which no hook
 * handles, so entering TeamManagement in OnStart exits nothing. While m_Configured is false, each
 * update calls Configure and then Refresh.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Client;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace Game
{
    public class TeamManagementController : Component
    {
        public enum State
        {
            TeamManagement,
            PositionManagement,
            COUNT
        }

    #region Vars
        /// <summary>
        /// COUNT serves as the "no state yet" value until OnStart sets TeamManagement.
        /// </summary>
        private State m_currState = State.COUNT;
        private bool m_Configured = false;
        /// <summary>
        /// Indices passed to the aspect dirty calls for the two fields.
        /// </summary>
        private const int Dirty_m_currState = 0, Dirty_m_Configured = 1;
        #endregion

    #region Component Life-Cycle

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
            CurrentState = State.TeamManagement;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
            if(!m_Configured)
            {
                Configure();
                Refresh();
            }
        }
        #endregion

        #region Properties
        private bool Configured
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Aspect_SetDirtyAndCheckChange(Dirty_m_Configured, m_Configured, value); m_Configured = value; }
        }
        private State CurrentState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The exit hook sees the old state and the enter hook the new one, so the
                // assignment must stay between them.
                Aspect_SetDirtyAndCheckChange(Dirty_m_currState, m_currState,value);
                OnExitState(m_currState);
                m_currState = value;
                OnEnterState(m_currState);
            }
        }
        #endregion

    #region State Stuff
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExitState(State state)
        {
            switch(state)
            {
                case State.TeamManagement:
                    break;
                case State.PositionManagement:
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEnterState(State state)
        {
            switch(state)
            {
                case State.TeamManagement:
                    break;
                case State.PositionManagement:
                    break;
            }
        }
        #endregion

    #region Logic Implementation
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Refresh()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Configure()
        {

        }
    #endregion

    #region Team Lineup
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPlayerPositionSelected(DB.Athlete.ID playerId)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapPlayerLineup(DB.Athlete.ID playerId, DB.Athlete.ID otherPlayerId)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPlayerPositionExited()
        {
            // Leaving position selection always returns to TeamManagement through the setter, so
            // both hooks run.
            CurrentState = State.TeamManagement;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapSelectedPlayerPosition(DB.Athlete.ID newPlayerId)
        {
        }
        #endregion
    }
}
