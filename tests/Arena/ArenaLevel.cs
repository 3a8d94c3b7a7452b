using System;
using Game;
using Game.Components.Sim;
using Ixtarex.Engine;

namespace Tests.Arena
{
    /// <summary>The program's World level (start/Levels.cs, with its templates) in a server world, after the program's first
    /// level (its global and scene components stay); players join as the server joins its users.</summary>
    public static class ArenaLevel
    {
        private const string WorldLevel = "Levels/World/World.level";

        /// <summary>Registers the level at path, for a world that has not loaded the program's first level: the game's
        /// localization, database and audio context that the first level would leave, then the program's World level.</summary>
        public static void Register(string path)
        {
            // The program's level builders and templates; the test's worlds load their levels themselves.
            global::Start.Levels.Register(null);
            GameApplication.LevelPaths.Clear();
            var world = Bots();
            GameApplication.LevelBuilders[path] = w =>
            {
                LevelFile.Create(w, new[] { "Global Components: Game.GameLocalizationComponent, Game.DatabaseGameComponent, Ixtarex.VSS.AudioContextComponent" });
                world(w);
            };
        }

        /// <summary>The builder of the program's World level whose match has the bots that bots gives its level config (the
        /// test's input), none unless it gives them.</summary>
        public static Action<World> Bots(Action<LevelConfigComponent> bots = null)
        {
            var world = GameApplication.LevelBuilders[WorldLevel];
            return w =>
            {
                world(w);
                var config = w.GetGlobalComponent<LevelConfigComponent>();
                Array.Clear(config.numBotsOfType);
                bots?.Invoke(config);
            };
        }

        /// <summary>A server world of the engine's server application (its sound system started) that has loaded the
        /// program's first level (its online platform the federation stand-in, where the players' users have their
        /// accounts), then the World level with the bots that bots gives, and run its first frame: the match is joining.</summary>
        public static World Load(Action<LevelConfigComponent> bots = null)
        {
            platform = FederationStandIn.FederationServer.StartAsync().GetAwaiter().GetResult();
            accounts = new Ixtarex.OnlinePlatform.Federation(global::Start.Levels.ClientId, platform.EnvironmentSwitcher);
            global::Start.Levels.Register(platform.EnvironmentSwitcher);
            GameApplication.LevelPaths.Clear();
            GameApplication.LevelBuilders[WorldLevel] = Bots(bots);
            MainLoop.Start(MainLoop.ModeType.Server, new string[0], false);
            var world = new World(GameApplication.Instance, true, true);
            // The first level's frame takes no time: the World level's first frame starts the clock.
            world.LoadLevel(LevelArguments.FromFile("Levels/Connection/Connection.level"));
            world.Update(0);
            world.LoadLevel(LevelArguments.FromFile(WorldLevel));
            world.Update(0.05);
            return world;
        }

        /// <summary>The world and its application end.</summary>
        public static void Unload(World world)
        {
            world.Dispose();
            MainLoop.Quit();
            accounts.Dispose();
            platform.DisposeAsync().AsTask().GetAwaiter().GetResult();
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

        private static FederationStandIn.FederationServer platform;
        private static Ixtarex.OnlinePlatform.Federation accounts;

        /// <summary>The player of the user named name (its session opened on federation, else on the loaded level's
        /// platform), joined to the match by the player manager as the server joins a connected user.</summary>
        public static TORBELIX.sim.Player AddPlayer(World world, string name, Ixtarex.OnlinePlatform.Federation federation = null)
        {
            var session = System.Threading.Tasks.Task.Run(() => (federation ?? accounts).OpenSession("anonymous:" + name, "secret-" + name, "device-" + name)).GetAwaiter().GetResult();
            var record = world.GetGlobalComponent<PlayerManagerComponent>().AddPlayer(Connection.CreatePair(session).server);
            return record.SyncedObject.GetComponent<TORBELIX.sim.Player>();
        }
    }
}
