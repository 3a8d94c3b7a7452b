using Game;
using Ixtarex.Engine;
using System;
using System.Collections.Generic;

namespace TORBELIX.sim.Interactables
{
    /// <summary>
    /// This class is responsible for managing all of the <see cref="Interactable"/> components in the game world.
    /// It will gather the list of <see cref="Interactable"/> components close to living players at each 
    /// simulation tick, and then run the solve function on them is the proper order.
    /// </summary>
    public class InteractableManagerComponent : Ixtarex.Engine.Component
    {

        public void RegisterInteractable(Interactable interactable)
        {
        }

        public void UnregisterInteractable(Interactable interactable)
        {
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            Game.PlayerManagerComponent playerManager = World.GetGlobalComponent<Game.PlayerManagerComponent>();
            SpatialPartitionBaseComponent spatialPartition = World.FindSpatialPartitioner();

            //get all of the interactables close to players
            float maxInteractionDistance = World.GetDatabaseGame().m_globalPickupConfigs.m_maxInteractionDistance;
            // An interactable near several players is added once per player, so the cache can hold
            // duplicates.
            foreach(Player player in playerManager.PlayerLookup.Values)
            {
                if (player.IsAlive)
                {
                    foreach (Interactable interactable in spatialPartition.FindWithinSphere<Interactable>(player.WorldPosition, maxInteractionDistance))
                    {
                        m_interactableCache.Add(interactable);
                    }
                }
            }

            //Sort the list by their placement in the scene hierarchy. 
            //This means that the lower an interactable is in the hierarchy of the world, the later it's undated.
            m_interactableCache.Sort((x, y) => x.Path.CompareTo(y.Path));
            Interactable previous = null;
            for (int i = 0; i < m_interactableCache.Count; i++)
            {
                //update the interactable
                if (m_interactableCache[i] != previous) // basically pretends that we don't see any duplicates
                {
                    m_interactableCache[i].Solve(World.ConstantDeltaTime);
                }
                previous = m_interactableCache[i];
            }

            //the cache shoudl alwasys be empty when this function exits
            m_interactableCache.Clear();
        }

        /// <summary>
        /// Kept as a field with starting capacity 64 to avoid allocating a list every tick.
        /// </summary>
        private List<Interactable> m_interactableCache = new List<Interactable>(64);
    }
}
