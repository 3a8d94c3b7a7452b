using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;

namespace Tests.Arena
{
    /// <summary>The battle level's components (what the World level's file would hold) in a server world, and
    /// the template of a player's mesh. Players are added as the server adds them: an object with a Player.</summary>
    public static class ArenaLevel
    {
        public const string Path = "Levels/Test/Arena.level";

        public static readonly string[] Lines =
        {
            "Scene Components: SynchronizationNotificationComponent",
            "Global Components: Game.DatabaseGameComponent, Game.PlayerManagerComponent, Game.GameplaySessionComponent,"
                + " Game.Components.Online.NetworkConnectionTracker, Game.Components.Sim.HudIndicators.HUDIndicatorManager,"
                + " TORBELIX.sim.TemplateManagerComponent, Ixtarex.Engine.PhysX.PhysicsComponent, TORBELIX.sim.PhysicsLayerComponent, Ixtarex.Engine.PhysX.CharacterControllerManagerComponent, TORBELIX.sim.LineOfSightManagerComponent",
        };

        public static World Load(params string[] more)
        {
            return Load(new string[0], more);
        }

        /// <summary>The level with first's lines before its own: what has started when the match starts joining.</summary>
        public static World Load(string[] first, string[] more)
        {
            Register(Path, first.Concat(Lines).Concat(more));
            var world = new World(null, true, true);
            world.LoadLevel(LevelArguments.FromFile(Path));
            world.Update(0.05);
            // The ground: what characters stand on (default layer) and its static proxy (what drops snap to).
            foreach (var layer in new[] { CollisionLayer.Default, CollisionLayer.Static })
            {
                var ground = world.LevelComponents.AddGameObject(null, "Ground " + layer);
                ground.WorldPosition = new Vector3(0, -0.5f, 0);
                var box = ground.AddComponent<Ixtarex.Engine.PhysX.BoxColliderComponent>();
                box.Size = new Vector3(400, 1, 400);
                box.CollisionLayer = layer;
            }
            return world;
        }

        /// <summary>Gives the engine the level (its lines at path) and the templates that players load.</summary>
        public static void Register(string path, IEnumerable<string> lines)
        {
            Native.Register();
            // A player's mesh, with its material.
            GameApplication.TemplateBuilders["Templates/DummyPlayer.tx"] = o =>
            {
                o.AddComponent<global::Game.Components.CharacterMeshComponent>();
                var material = o.AddComponent<MaterialComponent>();
                material.FileName = "Shaders/TORBELIX_Character.bdae";
                material.Technique = "Unmerged";
            };
            // The ability drone, with its animations.
            GameApplication.TemplateBuilders["Templates/Drone.tx"] = o =>
            {
                var animator = o.AddComponent<EmbeddedAnimatorComponent>();
                foreach (var clip in new[] { "spawn", "end", "aim_loop", "shoot_cannon" })
                    animator.AddClip("moneybot_ability_" + clip, 500);
            };
            // The skeletons' hand bones, where weapons are held.
            foreach (var skeleton in new[] { "F1", "M1" })
                GameApplication.TemplateBuilders["Assets/Models/Characters/skeletons/" + skeleton + "_Base_Skeleton.bdae"] = o =>
                {
                    o.AddGameObject(null, "Hand_R");
                    o.AddGameObject(null, "Hand_L");
                };
            GameApplication.LevelBuilders[path] = w => LevelFile.Create(w, lines);
        }

        /// <summary>The start area: its bounds (size, around the origin) are the players' map bounds.</summary>
        public static void AddStartArea(World world, float size)
        {
            var area = world.LevelComponents.AddGameObject(null, "StartArea");
            var all = area.AddGameObject(null, "All").AddComponent<Ixtarex.Engine.PhysX.BoxColliderComponent>();
            all.IsTrigger = true;
            all.Size = new Vector3(size, 20, size);
            area.AddGameObject(null, "Map");
            area.AddComponent<TORBELIX.sim.StartArea>().All = all;
        }

        /// <summary>A player named id at position (under parent, else the root), with its index and the record that the session keeps it by.</summary>
        public static TORBELIX.sim.Player AddPlayer(World world, string id, Vector3 position, GameObject parent = null)
        {
            var go = (parent ?? world.Root).AddGameObject(null, id);
            go.WorldPosition = position;
            var player = go.AddComponent<TORBELIX.sim.Player>();
            // Its index in the match, as the server gives it when the player joins.
            player.Index = (short)world.GetGlobalComponent<global::Game.PlayerManagerComponent>().PlayerLookup.Count;
            world.Root.AddGameObject(null, "Record " + id).AddComponent<global::Game.PlayerRecordComponent>().SyncedObject = go;
            return player;
        }
    }
}
