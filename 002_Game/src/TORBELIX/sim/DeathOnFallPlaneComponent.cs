/*
 * Fall zone defined by a height. While a session runs, each constant update passes every captured
 * player whose world Y is below config.m_height to the base class's fall handling. The list is
 * cleared when the session finishes, so no player is checked outside a session.
 */
using DBGame;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Templates;
using Ixtarex.Util;
using System.Linq;
using static Game.Components.Sim.Character.MovementStateMachiene.MovementStateMachine;

namespace TORBELIX.sim
{
    public class DeathOnFallPlaneComponent : DeathOnFallBaseComponent
    {
        Player[] activePlayers;

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            if (activePlayers != null)
            {
                foreach (var p in activePlayers)
                {
                    if (p.GameObject.WorldPosition.Y < config.m_height)
                    {
                        OnPlayerInZone(p);
                    }
                }
            }
        }

        protected override void OnGameplayStarted()
        {
            // A snapshot of the server players, so anyone who joins after the session starts is
            // not checked.
            activePlayers = World.GetGlobalComponent<Game.GameplaySessionComponent>().GetServerPlayers().ToArray();
        }

        protected override void OnGameplayFinished()
        {
            activePlayers = null;
        }
    }
}
