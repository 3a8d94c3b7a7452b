using System;
using Game;
using Game.Components.Sim;
using Ixtarex.Engine;

namespace Tests.Arena
{
    /// <summary>The program's World level (start/Levels.cs, with its templates) in a server world, after the game's
    /// localization, database and audio context that the program's first level leaves there. Players are added as the server adds them: an object
    /// with a Player.</summary>
    public static class ArenaLevel
    {
        public const string Path = "Levels/Test/Arena.level";

        /// <summary>Registers the level at path: the program's World level whose match has the bots that bots gives
        /// its level config (the test's input), none unless it gives them; in Host mode (host: worlds with the
        /// network's components) the first level's tracking too, which listens to them.</summary>
        public static void Register(string path, Action<LevelConfigComponent> bots = null, bool host = false)
        {
            // The program's level builders and templates; the test's worlds load their levels themselves.
            Native.Register();
            global::Start.Levels.Register(null);
            GameApplication.LevelPaths.Clear();
            var world = GameApplication.LevelBuilders["Levels/World/World.level"];
            GameApplication.LevelBuilders[path] = w =>
            {
                LevelFile.Create(w, new[] { "Global Components: Game.GameLocalizationComponent, Game.DatabaseGameComponent, Ixtarex.VSS.AudioContextComponent" + (host ? ", Game.GameTrackingComponent" : "") });
                world(w);
                var config = w.GetGlobalComponent<LevelConfigComponent>();
                Array.Clear(config.numBotsOfType);
                bots?.Invoke(config);
            };
        }

        /// <summary>The level loaded in a server world of the engine's server application (its sound system
        /// started) and its first frame run: the match is joining.</summary>
        public static World Load(Action<LevelConfigComponent> bots = null)
        {
            Register(Path, bots);
            MainLoop.Start(MainLoop.ModeType.Server, new string[0], false);
            var world = new World(GameApplication.Instance, true, true);
            world.LoadLevel(LevelArguments.FromFile(Path));
            world.Update(0.05);
            return world;
        }

        /// <summary>The world and its application end.</summary>
        public static void Unload(World world)
        {
            world.Dispose();
            MainLoop.Quit();
        }

        /// <summary>The joining and the spawn choice skipped with the session's own skip: the match has started, each
        /// player dropped at a point of the start area.</summary>
        public static GameplaySessionComponent StartMatch(World world)
        {
            var session = world.GetGlobalComponent<GameplaySessionComponent>();
            while (session.GamePhase != GameplaySessionComponent.GameSessionPhase.Started)
            {
                session.SkipTime(60);
                world.Update(0.05);
            }
            return session;
        }

        /// <summary>A player named id at position (under parent, else the root), with its index and the record that the session keeps it by.</summary>
        public static TORBELIX.sim.Player AddPlayer(World world, string id, Vector3 position, GameObject parent = null)
        {
            var go = (parent ?? world.Root).AddGameObject(null, id);
            go.WorldPosition = position;
            var player = go.AddComponent<TORBELIX.sim.Player>();
            // Its index in the match, as the server gives it when the player joins.
            player.Index = (short)world.GetGlobalComponent<PlayerManagerComponent>().PlayerLookup.Count;
            world.Root.AddGameObject(null, "Record " + id).AddComponent<PlayerRecordComponent>().SyncedObject = go;
            return player;
        }
    }
}
