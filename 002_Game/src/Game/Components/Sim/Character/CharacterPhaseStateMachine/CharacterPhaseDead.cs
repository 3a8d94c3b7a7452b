
/*
 * Dead phase: reports its type and keeps every no-op hook of the base phase.
 */
using TORBELIX.sim;

namespace Game.Components.Sim.Character.CharacterPhaseStateMachine
{
    public sealed class CharacterPhaseDead : CharacterPhaseState
    {
        public override DBGame.CharacterPhaseStateType PhaseType => DBGame.CharacterPhaseStateType.Dead;
    }
}
