
/*
 * Guard functions for the phase machine's transitions out of Alive, each a check on the player.
 */
using TORBELIX;
using TORBELIX.sim;
using Ixtarex.Engine;

namespace Game.Components.Sim.Character.CharacterPhaseStateMachine
{
    public static class TransitionConditions
    {
        public static bool AliveToDead(TORBELIX.sim.Player player)
        {
            return player.IsAlive == false;
        }

        public static bool AliveToStandUp(TORBELIX.sim.Player player)
        {
            // A dead player never qualifies, and the match session must also report that the match
            // has ended.
            if (player.IsAlive == false) return false;
            GameplaySessionComponent component = player.GameObject.World.GetGlobalComponent<GameplaySessionComponent>();
            if (component.HasMatchEnded() == false) return false;

            return true;
        }
    }
}
