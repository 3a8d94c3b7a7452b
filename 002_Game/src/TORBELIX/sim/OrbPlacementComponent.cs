/*
 * When started, looks up each orb name in Orbs in the game database and registers one orb with the
 * level's orb manager for every listed offset, placed at the owner's world position plus that
 * offset. Registration happens once, in OnStart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using Ixtarex.Engine;
using Game;
using DBGame;
using Game.Components.Sim;

namespace TORBELIX.sim
{
    /// <summary>
    /// Component for managing registering Orbs with the Orb Manager. Positions are stored in local co-ordinates to GameObject
    /// </summary>
    [Component("Orbs/OrbPlacementComponent")]
    public class OrbPlacementComponent : Component
    {
        [Browsable(false)]
        public Dictionary<string, List<Vector3>> Orbs { get; set; } = new Dictionary<string, List<Vector3>>();

        public override void OnStart()
        {
            base.OnStart();

            OrbManagerLevelComponent orbManager = World.GetGlobalComponent<OrbManagerLevelComponent>();

            if (orbManager == null)
            {
                // Placement cannot proceed without the global orb manager, so a missing one fails
                // loudly rather than silently skipping.
                throw new InvalidOperationException($"{this} could not find required component {nameof(OrbManagerLevelComponent)}");
            }

            // The position is read once here. Offsets are only added to it, so the owner's
            // rotation and scale do not affect orb positions.
            Vector3 position = GameObject.WorldPosition;
            DBGame.Orb.ID id = default(DBGame.Orb.ID);

            foreach (var orbItem in Orbs)
            {
                // A name for which Find returns false is skipped together with all of its
                // positions.
                if (!World.GetDatabaseGame().Find(orbItem.Key, out id))
                {
                    continue;
                }
                
                foreach (Vector3 orbPosition in orbItem.Value)
                {
                    orbManager.RegisterOrb(id, position + orbPosition);
                }
            }
        }
    }
}
