
/*
 * Live phase of a character: forwards each frame update and each fixed-step update from the phase
 * machine to the player's alive-only update methods, after the base no-ops.
 */
using TORBELIX.sim;

namespace Game.Components.Sim.Character.CharacterPhaseStateMachine
{
    public sealed class CharacterPhaseAlive : CharacterPhaseState
    {
        public override DBGame.CharacterPhaseStateType PhaseType => DBGame.CharacterPhaseStateType.Alive;

        public override void OnUpdate(TORBELIX.sim.Player player)
        {
            base.OnUpdate(player);

            player.UpdateOnAlive();
        }

        public override void OnConstantUpdate(TORBELIX.sim.Player player)
        {
            base.OnConstantUpdate(player);
            player.ConstantUpdateOnAlive();
        }
    }
}
