/*
 * Drives a character through the Alive, Dead and Victory phases. The constructor builds one phase
 * object per type and a table of guarded transitions keyed by source phase. Only Alive has
 * entries, so Dead and Victory are final. Transitions are checked only in OnConstantUpdate, which
 * first picks a target and then runs the exit and enter hooks and the fixed-step update of the
 * resulting phase. OnUpdate only runs the current phase's frame update.
 */
using System.Collections.Generic;

using TORBELIX;
using TORBELIX.sim;

namespace Game.Components.Sim.Character.CharacterPhaseStateMachine
{
    public sealed class CharacterPhaseStateMachine
    {
        /// <summary>
        /// Guard evaluated against the owning player; true lets the transition fire.
        /// </summary>
        public delegate bool TransitDelegate(TORBELIX.sim.Player player);

        private struct Transition
        {
            public DBGame.CharacterPhaseStateType From;
            public DBGame.CharacterPhaseStateType To;
            public TransitDelegate CanTransit;
        }

        private TORBELIX.sim.Player m_Owner;
        private Dictionary<DBGame.CharacterPhaseStateType, CharacterPhaseState> m_States;
        private Dictionary<DBGame.CharacterPhaseStateType, List<Transition>> m_Transitions;

        /// <summary>
        /// Phase whose hooks currently run; assigning it through the public setter skips the exit
        /// and enter hooks.
        /// </summary>
        public DBGame.CharacterPhaseStateType m_CurrentState { get; set; }
        /// <summary>
        /// Target chosen by the last transition check, or the -1 marker when no guard passed.
        /// </summary>
        public DBGame.CharacterPhaseStateType m_NextState { get; set; }

        public CharacterPhaseStateMachine(TORBELIX.sim.Player owner, DBGame.CharacterPhaseStateType initState)
        {
            m_Owner = owner;
            m_CurrentState = initState;
            m_NextState = initState;

            m_States = new Dictionary<DBGame.CharacterPhaseStateType, CharacterPhaseState>();
            m_States.Add(DBGame.CharacterPhaseStateType.Alive, CharacterPhaseStateFactory.Create(DBGame.CharacterPhaseStateType.Alive));
            m_States.Add(DBGame.CharacterPhaseStateType.Dead, CharacterPhaseStateFactory.Create(DBGame.CharacterPhaseStateType.Dead));
            m_States.Add(DBGame.CharacterPhaseStateType.Victory, CharacterPhaseStateFactory.Create(DBGame.CharacterPhaseStateType.Victory));

            m_Transitions = new Dictionary<DBGame.CharacterPhaseStateType, List<Transition>>();
            m_Transitions.Add(DBGame.CharacterPhaseStateType.Alive, new List<Transition>()
            {
                new Transition()
                {
                    From = DBGame.CharacterPhaseStateType.Alive,
                    To = DBGame.CharacterPhaseStateType.Dead,
                    CanTransit = TransitionConditions.AliveToDead
                },

                new Transition()
                {
                    From = DBGame.CharacterPhaseStateType.Alive,
                    To = DBGame.CharacterPhaseStateType.Victory,
                    CanTransit = TransitionConditions.AliveToStandUp
                },
            });
        }

        public void OnUpdate()
        {
            UpdateState();
        }

        public void OnConstantUpdate()
        {
            TickTransitions();
            TickState();
        }

        private void TickTransitions()
        {
            if (m_Transitions.ContainsKey(m_CurrentState) == false)
            {
                return;
            }

            // -1 marks "no transition this tick", so TickState leaves the phase alone unless a
            // guard passes below.
            m_NextState = (DBGame.CharacterPhaseStateType)(-1);

            // Guards are tried in list order and the first that passes wins, so the order of the
            // list sets the priority.
            foreach (var transition in m_Transitions[m_CurrentState])
            {
                if (transition.CanTransit.Invoke(m_Owner))
                {
                    m_NextState = transition.To;
                    break;
                }
            }
        }

        private void TickState()
        {
            if (m_NextState != (DBGame.CharacterPhaseStateType)(-1) && m_NextState != m_CurrentState)
            {
                var current = m_States[m_CurrentState];
                var next = m_States[m_NextState];

                // Exit runs before enter, and each hook receives the other phase; the current
                // value changes only after both hooks have run.
                current.OnExitState(next);
                next.OnEnterState(current);

                m_CurrentState = m_NextState;
            }

            // Runs after any switch, so a newly entered phase gets its first fixed-step update in
            // the same tick.
            m_States[m_CurrentState].OnConstantUpdate(m_Owner);
        }

        private void UpdateState()
        {
            m_States[m_CurrentState].OnUpdate(m_Owner);
        }
    }
}
