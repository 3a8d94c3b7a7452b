// Stand-in: the engine's remote calls. The engine's replication runs in this one process, in the
// code's own Host mode: a remote call runs the named method at once on the component's twin in the
// other world (see Network/Replication.cs; from the server, after its synced values went over, as a
// reliable channel keeps them in order), or, where the component has no twin, again on the same
// object as the remote end (but a call for the other end, Remote, which reaches no one). A call back to the
// world whose call is running reaches it in its next frame.
// A call goes only from an end that its attribute's callers name (Self: any; Server or Client; Authority, the end that
// holds the object's authority, or Remote, the other; a client counts as the owner, its one user's): from
// another the engine drops it (CheckAndInvoke answers false, as at the receiving end, while ShouldInvoke stays
// true). A client holds the authority of its user's own object, the one named as the user's credential (the
// player's, which its controller moves and whose moves the server follows), the server that of every other.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Ixtarex.Engine
{
    public class RemoteCallContext
    {
        [ThreadStatic] private static HashSet<(object, string)> remoteEnds;

        private readonly Component component;
        private readonly string name;

        public RemoteCallContext(Component component, string name)
        {
            this.component = component;
            this.name = name;
        }

        /// <summary>True at the caller's end, false inside the run at the remote end.</summary>
        public bool ShouldInvoke
        {
            get { return remoteEnds == null || !remoteEnds.Contains(((object)component, name)); }
        }

        /// <summary>Runs the method at the remote end with args (at the caller's end).</summary>
        public void Invoke(params object[] args)
        {
            CheckAndInvoke(args);
        }

        /// <summary>Runs the method at the remote end of one connection's channel: here, the one remote end.</summary>
        public void InvokeFor(object channel, params object[] args)
        {
            CheckAndInvoke(args);
        }

        /// <summary>At the caller's end: runs the method at the remote end and answers false. At the remote end: true.</summary>
        public bool InvokeAndIsRemoteEnd(params object[] args)
        {
            return !CheckAndInvoke(args);
        }

        /// <summary>At the caller's end: runs the method at the remote end and answers true. At the remote end: false.</summary>
        public bool InvokeAndIsCaller(params object[] args)
        {
            return CheckAndInvoke(args);
        }

        /// <summary>
        /// At the caller's end: runs the method at the remote end with args and answers true. At the
        /// remote end (inside that run): answers false, and the method's body goes on.
        /// </summary>
        public bool CheckAndInvoke(params object[] args)
        {
            remoteEnds ??= new HashSet<(object, string)>();
            if (remoteEnds.Contains(((object)component, name)))
                return false;
            var remote = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == name)?.GetCustomAttribute<RemoteAttribute>();
            // A server calling what only servers receive is at the receiving end: the body runs here, with no sender.
            if (component.World?.IsServer() == true && remote != null && (remote.Receivers & ~(RemoteAttribute.Permission.Server | RemoteAttribute.Permission.BaseServer)) == 0)
                return false;
            // A call from an end that its callers do not name is dropped.
            if (remote != null && (remote.Callers & EndOf(component)) == 0)
                return false;
            var target = OtherEnd(component, ref args);
            // A call for the other end (Remote) whose object has no twin there reaches no one.
            if (target == component && remote?.Receivers == RemoteAttribute.Permission.Remote)
                return true;
            var key = ((object)target, name);
            // Sent from within its own run at the remote end (one process: both ends share the log,
            // the console, ...): it is there already.
            if (remoteEnds.Contains(key))
                return true;
            var methods = target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == name).ToList();
            var method = methods.FirstOrDefault(m => m.GetParameters().Length == args.Length);
            if (method == null)
            {
                // A remote method may take, last, who sent the call (a RemoteSource): the sender
                // here is this process's own player.
                method = methods.FirstOrDefault(m => m.GetParameters().Length == args.Length + 1
                    && m.GetParameters()[args.Length].ParameterType.Name == "RemoteSource");
                if (method == null)
                    return false;
                args = args.Append(Activator.CreateInstance(method.GetParameters()[args.Length].ParameterType)).ToArray();
            }
            // A call back to a world whose own call runs here reaches it after that call, in its next frame, as
            // over a connection: the caller goes on first.
            if (target.World != null && waiting?.Contains(target.World) == true)
                target.World.Context.Post(_ => Run(target, method, args, key, component.World), null);
            else
                Run(target, method, args, key, component.World);
            return true;
        }

        /// <summary>What the end of component is to its object: server or client (its user the owner), and the end that
        /// holds its authority or the remote one.</summary>
        private static RemoteAttribute.Permission EndOf(Component component)
        {
            var world = component.World;
            bool server = world?.IsServer() == true;
            var client = server ? world.Peer : world;
            var user = client?.Root.AllComponents.OfType<ISessionProvider>().FirstOrDefault()?.User;
            bool clients = user != null && component.GameObject?.Name == user;
            return RemoteAttribute.Permission.Self
                | (server ? RemoteAttribute.Permission.Server | RemoteAttribute.Permission.BaseServer : RemoteAttribute.Permission.Client | RemoteAttribute.Permission.Owner)
                | (clients != server ? RemoteAttribute.Permission.Authority : RemoteAttribute.Permission.Remote);
        }

        /// <summary>The worlds whose calls are running at their remote end.</summary>
        [ThreadStatic] private static List<World> waiting;

        /// <summary>Runs the call at the remote end, in its world, while the caller's world waits.</summary>
        private static void Run(Component target, MethodInfo method, object[] args, (object, string) key, World caller)
        {
            (remoteEnds ??= new HashSet<(object, string)>()).Add(key);
            (waiting ??= new List<World>()).Add(caller);
            try
            {
                using var there = target.World?.Enter();
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                remoteEnds.Remove(key);
                waiting.Remove(caller);
            }
        }

        /// <summary>The component's twin at the other end (args given as the other end has them), else the component.</summary>
        internal static Component OtherEnd(Component component, ref object[] args)
        {
            var twin = Replication.TwinOf(component);
            if (twin == null)
                return component;
            if (component.World.IsServer())
                Replication.Push(component.World);
            args = args.Select(a => Replication.ToOtherEnd(a, twin.World)).ToArray();
            return twin;
        }
    }

    /// <summary>
    /// A remote request: a remote call that answers. At the caller's end InvokeAsync runs the method
    /// at the remote end and gives back what its task gives; inside that run ShouldInvoke is false.
    /// </summary>
    public class RemoteRequestContext
    {
        [ThreadStatic] private static HashSet<(object, string)> remoteEnds;

        private readonly Component component;
        private readonly string name;

        public RemoteRequestContext(Component component, string name)
        {
            this.component = component;
            this.name = name;
        }

        public bool ShouldInvoke
        {
            get { return remoteEnds == null || !remoteEnds.Contains(((object)component, name)); }
        }

        public async Task<object> InvokeAsync(params object[] args)
        {
            var target = RemoteCallContext.OtherEnd(component, ref args);
            var methods = target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == name).ToList();
            var method = methods.FirstOrDefault(m => m.GetParameters().Length == args.Length);
            if (method == null)
            {
                // The sender (a RemoteSource, last) is this process's own player.
                method = methods.First(m => m.GetParameters().Length == args.Length + 1
                    && m.GetParameters()[args.Length].ParameterType.Name == "RemoteSource");
                args = args.Append(Activator.CreateInstance(method.GetParameters()[args.Length].ParameterType)).ToArray();
            }
            remoteEnds ??= new HashSet<(object, string)>();
            var key = ((object)target, name);
            object result;
            remoteEnds.Add(key);
            try
            {
                using var there = target.World?.Enter();
                result = method.Invoke(target, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                remoteEnds.Remove(key);
            }
            if (result is Task task)
            {
                await task;
                return task.GetType().GetProperty("Result")?.GetValue(task);
            }
            return result;
        }
    }

    public abstract partial class Component
    {
        /// <summary>The remote request of the calling method (name).</summary>
        public RemoteRequestContext RemoteRequest([CallerMemberName] string name = "")
        {
            return new RemoteRequestContext(this, name);
        }

        /// <summary>The remote call of the calling method (name); local and logging change nothing here.</summary>
        public RemoteCallContext RemoteCall(bool reliable = true, [CallerMemberName] string name = "", [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0, bool local = false, bool logging = false)
        {
            return new RemoteCallContext(this, name);
        }
    }
}
