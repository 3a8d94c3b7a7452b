/*
 * Registers the game's three named collision layers with the world's physics and keeps their layer
 * indices and masks in static fields for the rest of the game to read. SetupCollisionMatrix must
 * run before the getters are used, since until then each one returns zero. For each layer it adds
 * the name if missing, resolves the name, clears that layer's row and then enables only the pairs
 * the layer may collide with.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
    public static class CollisionLayersUtils
    {
        public static CollisionLayer CharacterLayer
        {
            get { return characterLayer; }
        }
        public static CollisionMask CharacterMask
        {
            get { return characterMask; }
        }

        
        public static CollisionLayer TriggerLayerLayer
        {
            get { return triggerLayerLayer; }
        }
        public static CollisionMask TriggerLayerMask
        {
            get { return triggerLayerMask; }
        }

        
        public static CollisionLayer BuildingLayerLayer
        {
            get { return buildingLayerLayer; }
        }
        public static CollisionMask BuildingLayerMask
        {
            get { return buildingLayerMask; }
        }

        /// <summary>The level's terrain.</summary>
        public static CollisionMask Terrain
        {
            get { return CollisionMask.Terrain; }
        }
        /// <summary>The level's collision proxies: its static blocking geometry.</summary>
        public static CollisionMask CollisionProxy
        {
            get { return CollisionMask.Static; }
        }

        public const string CharacterLayerName = "Character";
        public const string TriggerLayerName = "Trigger";
        public const string BuildingLayerName = "Building";

        /// <summary>
        /// These stay zero until SetupCollisionMatrix assigns them, and each later call overwrites
        /// them with whatever the world's physics resolves for the names.
        /// </summary>
        private static CollisionLayer characterLayer = 0;
        private static CollisionMask characterMask = 0;
        private static CollisionLayer triggerLayerLayer = 0;
        private static CollisionMask triggerLayerMask = 0;
        private static CollisionLayer buildingLayerLayer = 0;
        private static CollisionMask buildingLayerMask = 0;

        /// <summary>
        /// These are the names in the order setup registers them; SetupCollisionMatrix uses this
        /// list to add any missing names to the physics settings.
        /// </summary>
        public static IEnumerable<string> GetAllLayers()
        {
            yield return CharacterLayerName;
            yield return TriggerLayerName;
            yield return BuildingLayerName;
        }

        public static void SetupCollisionMatrix(this World world)
        {
            BasePhysics basePhysics = world.GetPhysics();
            
            //add all gameplay layers to the project settings
            foreach (var layer in GetAllLayers())
            {
                // Checking first keeps a repeated setup from adding the same name again.
                if (!basePhysics.GameLayers.Contains(layer))
                {
                    basePhysics.GameLayers.Add(layer);
                }
            }


            // The character layer is resolved first because the trigger and building rows below
            // refer to characterLayer, and resolving after the names are added lets the lookups
            // find them.
            characterLayer = world.GetPhysics().NameToCollisionLayer(CharacterLayerName);
            characterMask = world.GetPhysics().NameToCollisionMask(CharacterLayerName);
            // Assigning None clears every flag in the row, so only the pairs set after it are
            // enabled, whatever the row held before.
            basePhysics.CollisionMatrix[characterLayer] = CollisionMask.None;
            //character mask
            basePhysics.CollisionMatrix[characterLayer, characterLayer] = true;
            basePhysics.CollisionMatrix[characterLayer, CollisionLayer.Default] = true;
            basePhysics.CollisionMatrix[characterLayer, CollisionLayer.Raycast] = true;

            triggerLayerLayer = world.GetPhysics().NameToCollisionLayer(TriggerLayerName);
            triggerLayerMask = world.GetPhysics().NameToCollisionMask(TriggerLayerName);
            basePhysics.CollisionMatrix[triggerLayerLayer] = CollisionMask.None;
            //trigger layer collides with character
            basePhysics.CollisionMatrix[triggerLayerLayer, characterLayer] = true;


            buildingLayerLayer = world.GetPhysics().NameToCollisionLayer(BuildingLayerName);
            buildingLayerMask = world.GetPhysics().NameToCollisionMask(BuildingLayerName);
            basePhysics.CollisionMatrix[buildingLayerLayer] = CollisionMask.None;
            // Kept false on purpose: in this row buildings do not collide with characters, and
            // only other buildings and the default layer are enabled.
            basePhysics.CollisionMatrix[buildingLayerLayer, characterLayer] = false;
            basePhysics.CollisionMatrix[buildingLayerLayer, buildingLayerLayer] = true;
            basePhysics.CollisionMatrix[buildingLayerLayer, CollisionLayer.Default] = true;


        }
    }
}
