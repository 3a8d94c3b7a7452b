/*
 * Victory phase: reports its type and keeps every no-op hook of the base phase.
 */
using Ixtarex.Engine;

using TORBELIX.sim;
using Game.Components.Sim.Character.MovementStateMachiene;

namespace Game.Components.Sim.Character.CharacterPhaseStateMachine
{
    public sealed class CharacterPhaseVictory : CharacterPhaseState
    {
        public override DBGame.CharacterPhaseStateType PhaseType => DBGame.CharacterPhaseStateType.Victory;
    }
}
