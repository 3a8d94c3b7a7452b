/*
 * A spherical trigger that launches players who enter it and releases them when they leave.
 * Entering spawns the jump pad effect from the game database for any player. A local player is
 * always launched and counted for tracking, while any other player is launched only if it may use
 * transport modes at the pad. Leaving always calls DoJumpPad with false.
 */
using System;

using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Util;
using DBGame;
using Game.Utils;
using Game;

namespace TORBELIX.sim.DynamicEnvironment
{
    [Component("Environment/Dynamic/JumpPad", false)]
    public sealed class JumpPad : SphereColliderComponent
    {
        [Range(0.1f, 100f)]
        public float Velocity { get; set; } = 10f;

        protected override void OnCreate()
        {
            base.OnCreate();
            // Marking the sphere as a trigger makes overlaps raise the enter and exit events that
            // the handlers below rely on.
            IsTrigger = true;
            CollisionLayer = CollisionLayersUtils.TriggerLayerLayer;

            this.OnTriggerEnter += this.OnEnter;
            this.OnTriggerExit += this.OnExit;
        }

        void OnEnter(object sender, PhysicsTouchEventArgs e)
        {
            Player player;
            // Touches by components whose UserData is not a Player are ignored.
            if ((player = e.OtherComponent.UserData as Player) != null)
            {
                // Spawn the jump pad VFX.
                Database db = World.GetDatabaseGame();
                VFX.ID vfx = db.m_globalJumpPad.m_vFX;
                World.SpawnVFXAsync(GameObject, vfx);

                if (player.IsLocalPlayer)
                {
                    player.DoJumpPad(this, true);

                    World.GetGlobalComponent<GameTrackingComponent>().TrackAggregateJumpPadUsed();
                }
                else
                {
                    // A non-local player is launched only when this check passes at the pad's
                    // position, but the effect above is spawned either way.
                    if(player.CanUseTransportModes(GameObject.WorldPosition))
                    {
                        player.DoJumpPad(this, true);
                    }
                }
            }
        }

        void OnExit(object sender, PhysicsTouchEventArgs e)
        {
            Player player;
            if ((player = e.OtherComponent.UserData as Player) != null)
            {
                player.DoJumpPad(this, false);
            }
        }

    }
}
