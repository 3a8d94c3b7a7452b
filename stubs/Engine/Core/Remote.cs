// Stand-in: the engine's remote calls. The engine's replication runs in this one process, in the
// code's own Host mode: the caller's end and the remote end of a component are the same object, so
// a remote call runs the named method again as the remote end.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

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

        /// <summary>
        /// At the caller's end: runs the method at the remote end with args and answers true. At the
        /// remote end (inside that run): answers false, and the method's body goes on.
        /// </summary>
        public bool CheckAndInvoke(params object[] args)
        {
            remoteEnds ??= new HashSet<(object, string)>();
            var key = ((object)component, name);
            if (remoteEnds.Contains(key))
                return false;
            var methods = component.GetType()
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
            remoteEnds.Add(key);
            try
            {
                method.Invoke(component, args);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                remoteEnds.Remove(key);
            }
            return true;
        }
    }

    public abstract partial class Component
    {
        public RemoteCallContext RemoteCall(bool reliable, string name, string file, string member, int line)
        {
            return new RemoteCallContext(this, name);
        }
    }
}
