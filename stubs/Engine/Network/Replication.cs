// Stand-in: the engine's replication between a client world and the headless server world that serves
// it in this process (the code's Host mode: the client connects a link and no server for it runs, so
// one is made, and it loads the client's levels as the client loads them). Twins are the components of
// one type at one object path in both worlds. At the end of each server frame, and before each remote
// call from the server, the synced values of the server's components ([SyncReliable],
// [NotifySyncReliable], [Sync], [SynchronizeReliable]) that changed since they last went are set on
// their client twins, once started, through their setters (so their change notifications run), components and
// objects given as their twins; the
// objects the server made under an object that both worlds have appear on the client, with their
// components (none of a server's own, none with neither synced values nor remote calls), and go when
// the server's go. A character's state goes as bytes (CharacterSynchronizationComponent.Serialize,
// then Deserialize on its twin) each server frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Ixtarex.Engine
{
    public partial class World
    {
        /// <summary>The world at the other end in this process: the server world made for this client
        /// world, or the client world that this server world serves.</summary>
        public World Peer { get; internal set; }
    }

    public static class Replication
    {
        private static readonly Dictionary<Type, (Func<object, object> Get, Action<object, object> Set)[]> synced =
            new Dictionary<Type, (Func<object, object>, Action<object, object>)[]>();

        private static readonly Dictionary<World, TaskCompletionSource<bool>> loading = new Dictionary<World, TaskCompletionSource<bool>>();

        /// <summary>Makes the headless server world for client, loading the client's level; done at the end
        /// of the server's frame that loaded and started it.</summary>
        public static Task CreateServerFor(World client)
        {
            var server = new World(client.Application, isServer: true, headless: true) { Peer = client };
            client.Peer = server;
            client.Application?.Worlds.Add(server);
            server.LoadLevel(LevelArguments.FromFile(client.CurrentLevelPath));
            return (loading[server] = new TaskCompletionSource<bool>()).Task;
        }

        /// <summary>Whether a world whose server end is isServer takes components of type.</summary>
        public static bool Takes(Type type, bool isServer, bool headless)
        {
            if (headless && type.GetCustomAttribute<KeepInHeadlessModeAttribute>()?.Keep == false)
                return false;
            return isServer || !(typeof(IConnectionAcceptor).IsAssignableFrom(type) || type.GetCustomAttributes<ComponentAttribute>().Any(a => a.ServerOnly));
        }

        /// <summary>The object made for obj at the other end (or that obj was made for), wherever the code has
        /// moved it since, as the engine binds them by their network id; else the object at obj's path in the
        /// other world (among children of one name, the one in its place), or null.</summary>
        public static GameObject TwinOf(GameObject obj)
        {
            var peer = obj?.World?.Peer;
            if (peer == null || obj.Destroyed)
                return null;
            if (bound.TryGetValue(obj, out var twin))
                return twin.Destroyed ? null : twin;
            if (obj.Parent == null)
                return obj == obj.World.Root ? peer.Root : null;
            int index = obj.Parent.Children.Where(o => o.Name == obj.Name).ToList().IndexOf(obj);
            return TwinOf(obj.Parent)?.Children.Where(o => o.Name == obj.Name).ElementAtOrDefault(index);
        }

        /// <summary>The component of c's type at c's path in the other world, or null.</summary>
        public static Component TwinOf(Component c)
        {
            var obj = TwinOf(c.GameObject);
            if (obj == null)
                return null;
            int index = c.GameObject.Components.Where(o => o.GetType() == c.GetType()).ToList().IndexOf(c);
            return obj.Components.Where(o => o.GetType() == c.GetType()).ElementAtOrDefault(index);
        }

        /// <summary>value as the other end (to) has it: a component or object as its twin there; a synchronizable
        /// component is the same object at both ends (ISynchronizable), whether or not a twin was made.</summary>
        public static object ToOtherEnd(object value, World to)
        {
            if (value is ISynchronizable)
                return value;
            if (value is Component c && c.World != to && c.World?.Peer == to)
                return TwinOf(c) ?? value;
            if (value is GameObject o && o.World != to && o.World?.Peer == to)
                return TwinOf(o) ?? value;
            return value;
        }

        /// <summary>Sends server's new objects and synced values to its client world; at the end of the server's own
        /// frame (characterStates), its characters' states after them.</summary>
        public static void Push(World server, bool characterStates = false)
        {
            var client = server.Peer;
            if (client == null || client.Disposed || server.Disposed)
                return;
            foreach (var obj in server.Root.GetAllChildren().ToList())
            {
                if (!obj.CreateFinished || obj.Parent == null || TwinOf(obj) != null)
                    continue;
                var parent = TwinOf(obj.Parent);
                if (parent == null)
                    continue;
                var made = parent.AddGameObject(obj.Name);
                replicated.Add(made);
                bound[obj] = made;
                bound[made] = obj;
                // A component made with arguments is made by its owner on each side, not replicated; nor is one that
                // a component made before has already made on the client (its twin is there), nor one with no synced
                // value and no remote call (the server's own work, as a bot's controller).
                foreach (var c in obj.Components.Where(c => Takes(c.GetType(), false, client.Headless) && c.GetType().GetConstructor(Type.EmptyTypes) != null && IsNetworked(c.GetType())).ToList())
                    if (TwinOf(c) == null)
                        made.AddComponent(c.GetType());
            }
            replicated.RemoveWhere(o => o.Destroyed);
            foreach (var gone in bound.Where(b => b.Key.Destroyed && b.Value.Destroyed).Select(b => b.Key).ToList())
                bound.Remove(gone);
            foreach (var obj in replicated.Where(o => o.World == client && TwinOf(o) == null).ToList())
                obj.Destroy();
            var characters = new List<CharacterSynchronizationComponent>();
            foreach (var c in server.Root.AllComponents)
            {
                if (characterStates && c is CharacterSynchronizationComponent character)
                    characters.Add(character);
                var members = Synced(c.GetType());
                if (members.Length == 0)
                    continue;
                var twin = TwinOf(c);
                // A twin gets the synced values once it has started (the frame after it was made), as its set-up
                // (OnStart) comes before any value that reaches it.
                if (twin == null || !twin.Started)
                    continue;
                // A value goes when it changed on the server since it last went (all of them to a new twin).
                if (!sent.TryGetValue(c, out var last) || last.Twin != twin)
                {
                    last = new Sent { Twin = twin, Values = new object[members.Length], Went = new bool[members.Length] };
                    sent.AddOrUpdate(c, last);
                }
                for (int i = 0; i < members.Length; i++)
                {
                    var value = members[i].Get(c);
                    if (last.Went[i] && Equals(last.Values[i], value))
                        continue;
                    var there = ToOtherEnd(value, client);
                    if (!Equals(members[i].Get(twin), there))
                        members[i].Set(twin, there);
                    // A component or object with no twin yet goes again next time.
                    last.Values[i] = value;
                    last.Went[i] = !(there is Component || there is GameObject) || there != value;
                }
            }
            if (server.CurrentLevelPath != null && loading.Remove(server, out var loaded))
                loaded.SetResult(true);
            SendCharacterStates(characters);
        }

        /// <summary>Each character's state goes as bytes to its client twin; a twin's synchronization is turned on (all
        /// characters are relevant to the one client) before its first state.</summary>
        private static void SendCharacterStates(List<CharacterSynchronizationComponent> characters)
        {
            foreach (var c in characters)
            {
                if (!(TwinOf(c) is CharacterSynchronizationComponent twin) || !twin.Started)
                    continue;
                if (syncEnabled.Add(twin))
                    twin.SetSyncEnabled(true, null);
                twin.Deserialize(c.Serialize());
            }
            syncEnabled.RemoveWhere(c => c.Destroyed);
        }

        private static readonly HashSet<GameObject> replicated = new HashSet<GameObject>();

        /// <summary>Each object the server made and the client's object made for it, both ways.</summary>
        private static readonly Dictionary<GameObject, GameObject> bound = new Dictionary<GameObject, GameObject>();

        private static readonly HashSet<CharacterSynchronizationComponent> syncEnabled = new HashSet<CharacterSynchronizationComponent>();

        /// <summary>What went last to a server component's twin.</summary>
        private class Sent
        {
            public Component Twin;
            public object[] Values;
            public bool[] Went;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Component, Sent> sent =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Component, Sent>();

        private static (Func<object, object> Get, Action<object, object> Set)[] Synced(Type type)
        {
            lock (synced)
            {
                if (synced.TryGetValue(type, out var found))
                    return found;
                var list = new List<(Func<object, object>, Action<object, object>)>();
                const BindingFlags own = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (var t = type; t != null && t != typeof(Component); t = t.BaseType)
                {
                    foreach (var p in t.GetProperties(own).Where(p => IsSynced(p) && p.GetIndexParameters().Length == 0 && p.GetSetMethod(true) != null))
                        list.Add((p.GetValue, p.SetValue));
                    foreach (var f in t.GetFields(own).Where(f => IsSynced(f) && !f.IsInitOnly))
                        list.Add((f.GetValue, f.SetValue));
                }
                return synced[type] = list.ToArray();
            }
        }

        /// <summary>Whether the type has synced values or remote calls.</summary>
        private static bool IsNetworked(Type type)
        {
            return Synced(type).Length > 0 || type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(m => m.IsDefined(typeof(RemoteAttribute), true));
        }

        private static bool IsSynced(MemberInfo m)
        {
            return m.IsDefined(typeof(SyncReliableAttribute), true) || m.IsDefined(typeof(SyncAttribute), true)
                || m.IsDefined(typeof(Ixtarex.Aspects.SynchronizeReliableAttribute), true);
        }
    }
}
