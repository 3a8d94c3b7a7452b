
/*
 * Defines the base phase, whose enter, update, fixed-step update and exit hooks do nothing until a
 * concrete phase overrides them, and a factory that builds a phase object from its type value.
 */
using TORBELIX;
using TORBELIX.sim;

namespace Game.Components.Sim.Character.CharacterPhaseStateMachine
{
    public abstract class CharacterPhaseState
    {
        /// <summary>
        /// Tells callers which phase value an instance stands for.
        /// </summary>
        public abstract DBGame.CharacterPhaseStateType PhaseType { get; }

        public virtual void OnEnterState(CharacterPhaseState previousState)
        {
            return;
        }

        public virtual void OnUpdate(TORBELIX.sim.Player player)
        {
            return;
        }

        public virtual void OnConstantUpdate(TORBELIX.sim.Player player)
        {
            return;
        }

        public virtual void OnExitState(CharacterPhaseState nextState)
        {
            return;
        }
    }

    public static class CharacterPhaseStateFactory
    {
        public static CharacterPhaseState Create(DBGame.CharacterPhaseStateType phase)
        {
            switch(phase)
            {
                // Any phase type without a case below yields null rather than an exception.
                default: return null;
                case DBGame.CharacterPhaseStateType.Alive: return new CharacterPhaseAlive();
                case DBGame.CharacterPhaseStateType.Dead: return new CharacterPhaseDead();
                case DBGame.CharacterPhaseStateType.Victory: return new CharacterPhaseVictory();
            }
        }
    }
}
