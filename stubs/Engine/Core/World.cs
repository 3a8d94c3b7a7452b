// Stand-in: the engine's world. It holds the scene (Root), the level's components and the global
// ones, loads levels by running what the host registered for each level file, runs the components'
// lifecycle each frame and routes world events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    public class LevelArguments
    {
        public string Path;

        public static LevelArguments FromFile(string path)
        {
            return new LevelArguments { Path = path };
        }
    }

    public partial class World : IRoutedEventNode, IDisposable
    {
        private readonly List<Component> pendingStart = new List<Component>();
        private readonly CancellationTokenSource cts = new CancellationTokenSource();
        private CancellationTokenSource levelCts = new CancellationTokenSource();
        private LevelArguments pendingLevel;
        private TaskCompletionSource<bool> pendingLevelDone;

        public World(GameApplication application, bool? isServer, bool headless)
        {
            Application = application;
            isServerKnown = isServer;
            Headless = headless;
            Root = new GameObject(this, "Root");
            GlobalComponents = Root.AddGameObject(null, "Global Components");
            GlobalComponents.KeepOnLoad = true;
            SceneComponents = Root.AddGameObject(null, "Scene Components");
            SceneComponents.KeepOnLoad = true;
            LevelComponents = Root.AddGameObject(null, "Level Components");
        }

        public GameApplication Application { get; }

        public GameObject Root { get; }

        /// <summary>Components that stay for the world's life.</summary>
        public GameObject GlobalComponents { get; }

        /// <summary>Components of the current level; replaced when a level loads.</summary>
        public GameObject LevelComponents { get; private set; }

        /// <summary>The scene's own objects and components (the physics scene, the meta-game's
        /// profiles), which outlive level loads.</summary>
        public GameObject SceneComponents { get; }


        public bool Headless { get; set; }

        /// <summary>Whether the world runs the game (rather than being edited): here no editor opens a world.</summary>
        public bool IsRunning { get { return !Disposed; } }

        public string CurrentLevelPath { get; private set; }

        public Time DeltaTime { get; private set; }

        public Time ConstantDeltaTime { get; private set; }

        public Time TotalTime { get; private set; }

        /// <summary>The constant (fixed-step) updates run so far.</summary>
        public long TotalConstantFrames { get; private set; }

        public CancellationToken CancellationToken
        {
            get { return cts.Token; }
        }

        public CancellationToken LevelCancellationToken
        {
            get { return levelCts.Token; }
        }

        public bool Disposed { get; private set; }

        /// <summary>Raised when a level starts loading, and when it is loaded.</summary>
        public event EventHandler LoadingScene;
        public event EventHandler LoadedScene;

        /// <summary>Raised when the editor's play mode changes (never, outside the editor).</summary>
        public event EventHandler<PlayModeChangedEventArgs> PlayModeChanged;

        public event Action<ComponentListItemArgs> AnyComponentAdded;
        public event Action<ComponentListItemArgs> AnyComponentRemoved;

        public Task LoadLevelFromIndex(int index, CancellationToken ct)
        {
            return LoadLevel(LevelArguments.FromFile(GameApplication.LevelPaths[index]));
        }

        /// <summary>Loads the level at the start of the next frame.</summary>
        public Task LoadLevel(LevelArguments arguments)
        {
            pendingLevel = arguments;
            pendingLevelDone = new TaskCompletionSource<bool>();
            return pendingLevelDone.Task;
        }

        private void DoLoadLevel()
        {
            var level = pendingLevel;
            var done = pendingLevelDone;
            pendingLevel = null;
            pendingLevelDone = null;
            LoadingScene?.Invoke(this, EventArgs.Empty);
            levelCts.Cancel();
            levelCts = new CancellationTokenSource();
            foreach (var child in Root.Children.ToList())
            {
                if (!child.KeepOnLoad)
                    child.Destroy();
            }
            LevelComponents = Root.AddGameObject(null, "Level Components");
            CurrentLevelPath = level.Path;
            EngineLog.Info("engine", "level " + level.Path);
            if (GameApplication.LevelBuilders.TryGetValue(level.Path, out var build))
                build(this);
            // The server world that serves this client world loads the client's levels with it, and starts them first.
            if (Peer != null && !IsServer())
            {
                using var server = Peer.Enter();
                Peer.LoadLevel(level);
                Peer.DoLoadLevel();
                // The code's Host mode has one world: what the client's code keeps on its root from level to level (the
                // spectator marker of OnlineSetupComponent) the server's end has in its level too.
                foreach (var kept in Root.Children.Where(o => o.KeepOnLoad && Peer.Root.GetChildByName(o.Name, false) == null).ToList())
                    Peer.Root.AddGameObject(null, kept.Name);
                Peer.StartPending();
            }
            LoadedScene?.Invoke(this, EventArgs.Empty);
            done.SetResult(true);
        }

        public T GetGlobalComponent<T>() where T : class
        {
            return GlobalComponents.GetComponent<T>() ?? Root.AllComponents.OfType<T>().FirstOrDefault();
        }

        public IEnumerable<T> EnumerateActiveComponents<T>() where T : class
        {
            return Root.AllComponents.Where(c => c.Active).OfType<T>().ToList();
        }

        internal void ComponentAdded(Component component)
        {
            pendingStart.Add(component);
            AnyComponentAdded?.Invoke(new ComponentListItemArgs(component));
        }

        internal void ComponentRemoved(Component component)
        {
            pendingStart.Remove(component);
            AnyComponentRemoved?.Invoke(new ComponentListItemArgs(component));
        }

        /// <summary>Runs one frame: a pending level load, starts, then the updates of active components. The world's
        /// context is the current one meanwhile, so what its components await goes on in its next frame.</summary>
        public void Update(double dt)
        {
            if (Disposed)
                return;
            using var frame = Enter();
            if (pendingLevel != null)
                DoLoadLevel();
            context.RunPosted();
            DeltaTime = Time.FromSeconds(dt);
            RenderStats = new RenderStats { FPS = dt > 0 ? (float)(1.0 / dt) : 0 };
            ConstantDeltaTime = Time.FromSeconds(dt);
            TotalTime = TotalTime + DeltaTime;
            StartPending();
            var active = Root.AllComponents.Where(c => c.Active).ToList();
            foreach (var c in active)
                if (c.Active) c.OnUpdate();
            foreach (var c in active)
                if (c.Active) c.OnConstantUpdate();
            TotalConstantFrames++;
            foreach (var c in active)
                if (c.Active) c.OnPostUpdate();
            foreach (var c in active)
                if (c.Active) c.OnBeforeRender();
            // The renderer's hook of the frame's render through the main camera.
            var render = new RenderInfo { Camera = MainCamera };
            foreach (var c in active)
                if (c.Active) c.OnBeforeRender(render);
            if (Peer != null && IsServer())
                Replication.Push(this, characterStates: true);
        }

        /// <summary>Starts the components added since, but not those of an object whose creation is deferred (until its FinishCreate).</summary>
        private void StartPending()
        {
            List<Component> starting;
            while ((starting = pendingStart.Where(c => c.GameObject?.CreateFinished != false).ToList()).Count > 0)
            {
                pendingStart.RemoveAll(starting.Contains);
                foreach (var c in starting)
                    c.Start();
            }
        }

        /// <summary>Renders what camera sees into target; the stand-in draws nothing.</summary>
        public void Render(RenderTarget target, CameraComponent camera, RenderFilter filter, GameObject root)
        {
        }

        IRoutedEventNode IRoutedEventNode.ParentNode
        {
            get { return null; }
        }

        public RoutedEventHandlers Handlers { get; } = new RoutedEventHandlers();

        public void AddHandler<T>(RoutedEvent<T> evt, RoutedEventHandler<T> handler)
        {
            Handlers.Add(evt, handler);
        }

        public void RemoveHandler<T>(RoutedEvent<T> evt, RoutedEventHandler<T> handler)
        {
            Handlers.Remove(evt, handler);
        }

        public void RaiseEvent<T>(RoutedEvent<T> evt, T args)
        {
            RoutedEventHandlers.Raise(this, evt, args);
        }

        public void Dispose()
        {
            if (Disposed)
                return;
            // What the components start as they end is the world's work, which no frame runs any more.
            using var ending = Enter();
            // The level ends first, then what stays from level to level: the scene's, then the global components.
            foreach (var child in Root.Children.ToList())
            {
                if (!child.KeepOnLoad)
                    child.Destroy();
            }
            SceneComponents.Destroy();
            Root.Destroy();
            Disposed = true;
            levelCts.Cancel();
            cts.Cancel();
            Application?.Worlds.Remove(this);
            // The server world made for this client world goes with it; a client forgets its server world that went.
            if (Peer != null && IsServer() == false)
                Peer.Dispose();
            else if (Peer?.Peer == this)
                Peer.Peer = null;
        }
    }
}
