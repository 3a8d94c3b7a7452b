// Stand-in: the engine's application object. It holds the command-line arguments, the worlds and
// the application systems, and runs a frame of each.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    /// <summary>An application-wide service that the engine creates on first request.</summary>
    public interface ISystem
    {
        void OnCreate();
        void OnDestroy();
        void OnUpdate(double dt);
    }

    public partial class GameApplication
    {
        public partial class Arguments
        {
            public string[] Args = new string[0];
            public bool Server;
            public bool AllowP2P;
            public string BotHostName;
            public string DeviceId;
            public string SuperCredential;
            public string SuperPassword;
        }

        public static GameApplication Instance { get; private set; }

        /// <summary>Raised as an application starts, before its first level loads: the engine starts its own systems.</summary>
        public static event Action<GameApplication> Starting;

        /// <summary>Level files by index, as the engine's build settings would list them.</summary>
        public static readonly List<string> LevelPaths = new List<string>();

        /// <summary>What each level file would create, by its path (scenes are not written).</summary>
        public static readonly Dictionary<string, Action<World>> LevelBuilders = new Dictionary<string, Action<World>>();

        private readonly Dictionary<Type, object> systems = new Dictionary<Type, object>();

        public Arguments Args { get; } = new Arguments();

        public MainLoop.ModeType Mode { get; private set; }

        public List<World> Worlds { get; } = new List<World>();

        /// <summary>The client world, the first one created.</summary>
        public World World
        {
            get { return Worlds.FirstOrDefault(); }
        }

        internal static GameApplication Create(MainLoop.ModeType mode, string[] args)
        {
            Instance?.Shutdown();
            var app = new GameApplication();
            app.Mode = mode;
            app.Args.Args = args;
            Instance = app;
            // The UI ticker ticks each frame of the running application, also for handlers added under an earlier one.
            FlashEngine.Hook();
            Starting?.Invoke(app);
            var world = new World(app, isServer: false, headless: false);
            app.Worlds.Add(world);
            if (LevelPaths.Count > 0)
                world.LoadLevelFromIndex(0, world.CancellationToken);
            return app;
        }

        /// <summary>The system of type T, created and started on first request.</summary>
        public T GetSystem<T>() where T : class
        {
            if (!systems.TryGetValue(typeof(T), out object system))
            {
                system = Activator.CreateInstance(typeof(T), true);
                systems[typeof(T)] = system;
                (system as ISystem)?.OnCreate();
            }
            return (T)system;
        }

        public void Update(double dt)
        {
            using var frame = context.Scope();
            context.RunPosted();
            foreach (var system in systems.Values.OfType<ISystem>().ToList())
                system.OnUpdate(dt);
            foreach (var world in Worlds.ToList())
                world.Update(dt);
        }

        public void ExitApp()
        {
            MainLoop.Quit();
        }

        internal void Shutdown()
        {
            foreach (var world in Worlds.ToList())
                world.Dispose();
            Worlds.Clear();
            foreach (var system in systems.Values.OfType<ISystem>())
                system.OnDestroy();
            systems.Clear();
            if (Instance == this)
                Instance = null;
        }
    }
}
